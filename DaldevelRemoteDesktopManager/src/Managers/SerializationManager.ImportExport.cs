namespace Daldevel.RemoteDesktopManager.Managers
{
    /// <summary>
    /// Writing an object as an XML file.
    /// </summary>
    public static partial class SerializationManager
    {
        public static void SaveObjectToFile(string fileName, object value)
        {
            File.WriteAllText(fileName, SaveObjectToString(value));
        }
    }
}
