/*
 * Holds nothing but the record key. Both loaders only store the key they are given. ResetAll
 * fetches the record's dictionary and passes it to LoadFromDict, which again just sets the key.
 */
using System.Collections.Generic;

namespace GameDataEditor
{
    /// <summary>
    /// Goods record: only its key ("good1"...) is used; it has no fields.
    /// </summary>
    public class GDEGoodInfoData : IGDEData
    {
        public GDEGoodInfoData()
        {
            _key = string.Empty;
        }

        public GDEGoodInfoData(string key)
        {
            _key = key;
        }

        /// <summary>
        /// The dictionary's contents are never read. A null or non-null dictionary ends in the same
        /// call.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            if (dict == null)
            {
                LoadFromSavedData(dataKey);
                return;
            }

            LoadFromSavedData(dataKey);
        }

        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
        }

        public void ResetAll()
        {
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            LoadFromDict(_key, dict);
        }
    }
}
