/*
 * Holds an artist string and a title string as a value pair.
 */
namespace Ellemex.Framework.Burn.ViewModel
{
    /// <summary>
    /// 
    /// </summary>
    public struct CDTextInformation
    {
        public string artist;
        public string title;
    }
}
