/*
 * Keeps a stunt's four fields in memory and writes each one through to GDEDataManager under the
 * record key joined to the field key by an underscore. Loading takes the record's dictionary
 * values first and then lets saved values replace them, so a saved value wins over the
 * dictionary's. Each Reset method asks the manager to restore one field's default and re-reads
 * that field from the record's dictionary; ResetAll does this for all four fields and reloads
 * them.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// Stunt record: the item name a combo counts, its shown name, hits needed and score; saved
    /// under "&lt;stunt key&gt;_&lt;field key&gt;".
    /// </summary>
    public class GDEStuntDataData : IGDEData
    {
        /// <summary>
        /// Backing fields hold the in-memory values. The setters, the load methods and the reset
        /// methods change them, but only the setters save.
        /// </summary>
        private string _itemName;
        private string _stuntName;
        private int _needTrigger;
        private int _score;

        public GDEStuntDataData()
        {
            // An empty key makes every saved key start with a bare underscore, as "_score", until
            // LoadFromDict or LoadFromSavedData sets the real key.
            _key = string.Empty;
            
        }
        
        public GDEStuntDataData(string key)
        {
            _key = key;
            
        }

        
        
        /// <summary>
        /// Each field key names both the entry in the record's dictionary and the suffix of the
        /// saved key; with record key "stunt1" the score is saved as "stunt1_score".
        /// </summary>
        private static string itemNameKey = "itemName";
        private static string stuntNameKey = "stuntName";
        private static string needTriggerKey = "needTrigger";
        private static string scoreKey = "score";
        
        
        
        
        public string itemName
        {
            get
            {
                
                return _itemName;
                
            }
            set
            {
                // Assigning the value already held writes nothing, so repeated assignments leave
                // the saved data untouched.
                if(_itemName != value)
                {
                    
                    _itemName  = value;
                    // Saves right away under the record key, so _key must be set before any setter
                    // runs.
                    GDEDataManager.SetString(_key+"_"+itemNameKey, _itemName);
                    
                }
                
            }
        }
        public string stuntName
        {
            get
            {
                
                return _stuntName;
                
            }
            set
            {
                if(_stuntName != value)
                {
                    
                    _stuntName  = value;
                    GDEDataManager.SetString(_key+"_"+stuntNameKey, _stuntName);
                    
                }
                
            }
        }
        public int needTrigger
        {
            get
            {
                
                return _needTrigger;
                
            }
            set
            {
                if(_needTrigger != value)
                {
                    
                    _needTrigger  = value;
                    GDEDataManager.SetInt(_key+"_"+needTriggerKey, _needTrigger);
                    
                }
                
            }
        }
        public int score
        {
            get
            {
                
                return _score;
                
            }
            set
            {
                if(_score != value)
                {
                    
                    _score  = value;
                    GDEDataManager.SetInt(_key+"_"+scoreKey, _score);
                    
                }
                
            }
        }
        
        
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            // With no dictionary, the fields keep their current values as fallbacks, and only
            // saved data can change them.
            if (dict == null)
            {
                LoadFromSavedData(dataKey);
                return;
            }

            
            
            
            // Dictionary values are read first so that LoadFromSavedData below uses them as the
            // fallbacks for fields with nothing saved.
            dict.TryGetString(itemNameKey, out _itemName);
            dict.TryGetString(stuntNameKey, out _stuntName);
            dict.TryGetInt(needTriggerKey, out _needTrigger);
            dict.TryGetInt(scoreKey, out _score);
            
            // Runs last so that a saved value replaces the dictionary's; with the order reversed,
            // the dictionary would hide saved changes.
            LoadFromSavedData(dataKey);
        }
        
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;

            
            
            // The current field value is passed as the fallback, so a key that was never saved
            // leaves the field as it was.
            _itemName = GDEDataManager.GetString(_key+"_"+itemNameKey, _itemName);
            _stuntName = GDEDataManager.GetString(_key+"_"+stuntNameKey, _stuntName);
            _needTrigger = GDEDataManager.GetInt(_key+"_"+needTriggerKey, _needTrigger);
            _score = GDEDataManager.GetInt(_key+"_"+scoreKey, _score);
        }
        
        public void Reset_itemName()
        {
            // Restores the default through the manager, then refreshes only this field from the
            // record's dictionary; the other fields keep their in-memory values.
            GDEDataManager.ResetToDefault(_key, itemNameKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(itemNameKey, out _itemName);
        }
        public void Reset_stuntName()
        {
            GDEDataManager.ResetToDefault(_key, stuntNameKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(stuntNameKey, out _stuntName);
        }
        public void Reset_needTrigger()
        {
            GDEDataManager.ResetToDefault(_key, needTriggerKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(needTriggerKey, out _needTrigger);
        }
        public void Reset_score()
        {
            GDEDataManager.ResetToDefault(_key, scoreKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(scoreKey, out _score);
        }


        public void ResetAll()
        {
            // All four defaults are restored before a single reload; LoadFromDict then reads the
            // dictionary and applies any saved values still held for this key.
            GDEDataManager.ResetToDefault(_key, itemNameKey);
            GDEDataManager.ResetToDefault(_key, stuntNameKey);
            GDEDataManager.ResetToDefault(_key, needTriggerKey);
            GDEDataManager.ResetToDefault(_key, scoreKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            LoadFromDict(_key, dict);
        }
    }
}
