/*
 * Menu entry pairing a MenuItemType identifier with its display title.
 */
namespace SuperDad.Models
{
    public class HomeMenuItem
    {
        public MenuItemType Id { get; set; }

        public string Title { get; set; }
    }
}
