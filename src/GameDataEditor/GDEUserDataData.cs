/*
 * Holds the player's coins, level, car and scene in memory and saves each change to GDEDataManager
 * as soon as a setter sees a new value. The save key is the record key, an underscore and the
 * field key. LoadFromDict fills the fields from the record's dictionary and then overrides them
 * with saved values. The Reset methods restore defaults through the manager before re-reading from
 * that dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// Player record: coins, current level, car and scene; every field is saved under
    /// "UserData_&lt;field key&gt;".
    /// </summary>
    public class GDEUserDataData : IGDEData
    {
        /// <summary>
        /// These private fields are what the getters return; LoadFromDict, LoadFromSavedData and
        /// the Reset methods write them directly without saving.
        /// </summary>
        private int _money;
        private int _nowlevel;
        private string _nowcar;
        private string _nowScene;

        public GDEUserDataData()
        {
            // Until a load sets the key, saves go under keys such as "_money" with nothing before
            // the underscore.
            _key = string.Empty;
            
        }
        
        public GDEUserDataData(string key)
        {
            _key = key;
            
        }

        
        
        /// <summary>
        /// Each key is both the dictionary entry name and the saved-key suffix; setting money to
        /// 500 on a record keyed "UserData" calls SetInt("UserData_money", 500).
        /// </summary>
        private static string moneyKey = "money";
        private static string nowlevelKey = "nowlevel";
        private static string nowcarKey = "nowcar";
        private static string nowSceneKey = "nowScene";
        
        
        
        
        public int money
        {
            get
            {
                
                return _money;
                
            }
            set
            {
                // An unchanged value is not saved again; a change from 100 to 80 coins calls
                // SetInt once, with 80.
                if(_money != value)
                {
                    
                    _money  = value;
                    GDEDataManager.SetInt(_key+"_"+moneyKey, _money);
                    
                }
                
            }
        }
        public int nowlevel
        {
            get
            {
                
                return _nowlevel;
                
            }
            set
            {
                if(_nowlevel != value)
                {
                    
                    _nowlevel  = value;
                    GDEDataManager.SetInt(_key+"_"+nowlevelKey, _nowlevel);
                    
                }
                
            }
        }
        public string nowcar
        {
            get
            {
                
                return _nowcar;
                
            }
            set
            {
                // Strings compare by content here, so assigning an equal car name held in a
                // different string object also skips the save.
                if(_nowcar != value)
                {
                    
                    _nowcar  = value;
                    GDEDataManager.SetString(_key+"_"+nowcarKey, _nowcar);
                    
                }
                
            }
        }
        public string nowScene
        {
            get
            {
                
                return _nowScene;
                
            }
            set
            {
                if(_nowScene != value)
                {
                    
                    _nowScene  = value;
                    GDEDataManager.SetString(_key+"_"+nowSceneKey, _nowScene);
                    
                }
                
            }
        }
        
        
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            // A null dictionary leaves the current fields as the only fallbacks for the saved-data
            // read.
            if (dict == null)
            {
                LoadFromSavedData(dataKey);
                return;
            }

            
            
            
            // These values are read before the saved data so that they become the defaults for any
            // field with nothing saved.
            dict.TryGetInt(moneyKey, out _money);
            dict.TryGetInt(nowlevelKey, out _nowlevel);
            dict.TryGetString(nowcarKey, out _nowcar);
            dict.TryGetString(nowSceneKey, out _nowScene);
            
            // Saved values are applied last and so win; coins that were set and saved survive a
            // reload from the dictionary.
            LoadFromSavedData(dataKey);
        }
        
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;

            
            
            // Each read passes the field's present value as the default, so a missing saved key
            // leaves that field unchanged.
            _money = GDEDataManager.GetInt(_key+"_"+moneyKey, _money);
            _nowlevel = GDEDataManager.GetInt(_key+"_"+nowlevelKey, _nowlevel);
            _nowcar = GDEDataManager.GetString(_key+"_"+nowcarKey, _nowcar);
            _nowScene = GDEDataManager.GetString(_key+"_"+nowSceneKey, _nowScene);
        }
        
        public void Reset_money()
        {
            // Only this field is restored and re-read; the other three fields keep whatever is in
            // memory.
            GDEDataManager.ResetToDefault(_key, moneyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(moneyKey, out _money);
        }
        public void Reset_nowlevel()
        {
            GDEDataManager.ResetToDefault(_key, nowlevelKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(nowlevelKey, out _nowlevel);
        }
        public void Reset_nowcar()
        {
            GDEDataManager.ResetToDefault(_key, nowcarKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(nowcarKey, out _nowcar);
        }
        public void Reset_nowScene()
        {
            GDEDataManager.ResetToDefault(_key, nowSceneKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(nowSceneKey, out _nowScene);
        }


        public void ResetAll()
        {
            // Every default is restored first, then a single LoadFromDict refreshes all four
            // fields, also applying saved values the manager still holds.
            GDEDataManager.ResetToDefault(_key, moneyKey);
            GDEDataManager.ResetToDefault(_key, nowlevelKey);
            GDEDataManager.ResetToDefault(_key, nowcarKey);
            GDEDataManager.ResetToDefault(_key, nowSceneKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            LoadFromDict(_key, dict);
        }
    }
}
