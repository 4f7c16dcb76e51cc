/*
 * A platform contract for saving and loading named text files and for creating new ids.
 */
namespace Common
{
    public partial interface ISaveAndLoad
    {
        void SaveText(string filename, string text);
        string LoadText(string filename);

        string NewId();
    }
}
