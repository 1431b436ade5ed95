// Stand-in for the Game Data Editor runtime: the base class of the generated data classes.
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// One record of the game data, named by its item key (e.g. "level3", "UserData").
    /// </summary>
    public abstract class IGDEData
    {
        protected string _key;

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>Reads the defaults from the item's field dictionary, then the saved overrides.</summary>
        public abstract void LoadFromDict(string dataKey, Dictionary<string, object> dict);

        /// <summary>Lays the saved overrides ("&lt;key&gt;_&lt;field&gt;" in PlayerPrefs) over the current fields.</summary>
        public abstract void LoadFromSavedData(string dataKey);
    }
}
