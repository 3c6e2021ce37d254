/*
 * Holds one comment's author name, avatar value and text as plain settable strings.
 */
namespace TORRIVEX.Examples.BorderControl.FirstLookExample
{
    public class Comment
    {
        public string UserName { get; set; }
        public string UserAvatar { get; set; }
        public string Text { get; set; }
    }
}
