/*
 * Carries one baby diary entry for display: the baby's name, a caption, and the photo both as raw
 * bytes and as an ImageSource.
 */
namespace SuperDad.ViewModels
{
	using System.Runtime.CompilerServices;
	using Xamarin.Forms;

	/// <summary>
	/// Baby diary model
	/// </summary>
	public class BabyDiaryModel
    {
		#region Properties
        public string BabyName { get; set; }

		public string Caption { get; set; }

		public byte[] PhotoArray { get; set; }
        public ImageSource PhotoSource { get; set; }

		#endregion

	}
}
