namespace PromotSystemLibrary
{
    /// <summary>One extra value a prefab keeps: its key and its value as text.</summary>
    [System.Serializable]
    public class EasyPrefabsStringData
    {
        public string key;
        public string value;

        public EasyPrefabsStringData()
        {
        }

        public EasyPrefabsStringData(string key, string value)
        {
            this.key = key;
            this.value = value;
        }
    }
}
