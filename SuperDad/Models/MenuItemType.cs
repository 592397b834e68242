/*
 * The two kinds of menu entry: Browse and About.
 */
namespace SuperDad.Models
{
    public enum MenuItemType
    {
        Browse,
        About
    }
}
