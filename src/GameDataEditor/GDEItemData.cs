/*
 * Holds one record of six values (a flag, an integer, three strings and a Color) in memory and
 * mirrors each change into GDEDataManager's saved store. The record is identified by _key, and
 * each value is saved under the name _key + "_" + field key, so a record keyed "car1_Paint1" saves
 * money as "car1_Paint1_money". Loading works in two layers: LoadFromDict copies values from a
 * dictionary, then LoadFromSavedData lays saved values on top. The Reset methods ask
 * GDEDataManager to restore defaults and then re-read the affected values from the dictionary it
 * returns for _key.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// Getters return only the in-memory copy; nothing is read from GDEDataManager until a Load or
    /// Reset method runs, so a fresh instance holds the C# defaults (false, 0, null, default
    /// Color).
    /// </summary>
    public class GDEItemData : IGDEData
    {
        /// <summary>
        /// Backing fields that the Load and Reset methods write directly, bypassing the setters, so
        /// loading never writes back to the saved store.
        /// </summary>
        private bool _isunlcok;
        private int _money;
        private string _resouce;
        private string _icon;
        private string _resouce_Back;
        private Color _paintcolor;

        /// <summary>
        /// Leaves _key empty; both Load methods overwrite _key with the key they are given, so a
        /// record made this way takes on its real key only when one of them runs.
        /// </summary>
        public GDEItemData()
        {
            _key = string.Empty;
            
        }
        
        /// <summary>
        /// Sets only the key; the six values stay at their C# defaults until LoadFromDict or
        /// LoadFromSavedData fills them.
        /// </summary>
        public GDEItemData(string key)
        {
            _key = key;
            
        }

        
        
        /// <summary>
        /// Each name serves twice: as the key into the dictionary read by LoadFromDict and the
        /// Reset methods, and as the suffix of the saved-data name. Renaming one changes where that
        /// value is read and saved, so anything saved under the old name is no longer found.
        /// </summary>
        private static string isunlcokKey = "isunlcok";
        private static string moneyKey = "money";
        private static string resouceKey = "resouce";
        private static string iconKey = "icon";
        private static string resouce_BackKey = "resouce_Back";
        private static string paintcolorKey = "paintcolor";
        
        
        
        
        /// <summary>
        /// Each setter writes to the saved store only when the value actually changes; assigning
        /// the value the field already holds does nothing, so it cannot be used to force a save.
        /// </summary>
        public bool isunlcok
        {
            get
            {
                
                return _isunlcok;
                
            }
            set
            {
                if(_isunlcok != value)
                {
                    
                    _isunlcok  = value;
                    GDEDataManager.SetBool(_key+"_"+isunlcokKey, _isunlcok);
                    
                }
                
            }
        }
        public int money
        {
            get
            {
                
                return _money;
                
            }
            set
            {
                if(_money != value)
                {
                    
                    _money  = value;
                    GDEDataManager.SetInt(_key+"_"+moneyKey, _money);
                    
                }
                
            }
        }
        /// <summary>
        /// Strings compare by value here, so assigning an equal string skips the save, while null
        /// and an empty string count as different and switching between them is saved.
        /// </summary>
        public string resouce
        {
            get
            {
                
                return _resouce;
                
            }
            set
            {
                if(_resouce != value)
                {
                    
                    _resouce  = value;
                    GDEDataManager.SetString(_key+"_"+resouceKey, _resouce);
                    
                }
                
            }
        }
        public string icon
        {
            get
            {
                
                return _icon;
                
            }
            set
            {
                if(_icon != value)
                {
                    
                    _icon  = value;
                    GDEDataManager.SetString(_key+"_"+iconKey, _icon);
                    
                }
                
            }
        }
        public string resouce_Back
        {
            get
            {
                
                return _resouce_Back;
                
            }
            set
            {
                if(_resouce_Back != value)
                {
                    
                    _resouce_Back  = value;
                    GDEDataManager.SetString(_key+"_"+resouce_BackKey, _resouce_Back);
                    
                }
                
            }
        }
        public Color paintcolor
        {
            get
            {
                
                return _paintcolor;
                
            }
            set
            {
                if(_paintcolor != value)
                {
                    
                    _paintcolor  = value;
                    GDEDataManager.SetColor(_key+"_"+paintcolorKey, _paintcolor);
                    
                }
                
            }
        }
        
        
        /// <summary>
        /// Builds the record in two layers: dictionary values first, then saved values on top,
        /// because LoadFromSavedData passes each field's current value as the fallback to its Get
        /// call.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            // With no dictionary, only saved data is read, and each field's current value is what
            // gets passed as the fallback.
            if (dict == null)
            {
                LoadFromSavedData(dataKey);
                return;
            }

            
            
            
            // Each field is passed as out, so the call always assigns it, even when the dictionary
            // lacks the key; a value held before this call does not survive a missing key.
            dict.TryGetBool(isunlcokKey, out _isunlcok);
            dict.TryGetInt(moneyKey, out _money);
            dict.TryGetString(resouceKey, out _resouce);
            dict.TryGetString(iconKey, out _icon);
            dict.TryGetString(resouce_BackKey, out _resouce_Back);
            dict.TryGetColor(paintcolorKey, out _paintcolor);
            
            // Runs after the dictionary reads so that saved values win; for example, a dictionary
            // money of 0 and a saved money of 50 leave money at 50.
            LoadFromSavedData(dataKey);
        }
        
        /// <summary>
        /// Sets _key first, so all six composite names use the new key, then reads each value from
        /// the saved store, handing over the field's current value as the fallback.
        /// </summary>
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;

            
            
            _isunlcok = GDEDataManager.GetBool(_key+"_"+isunlcokKey, _isunlcok);
            _money = GDEDataManager.GetInt(_key+"_"+moneyKey, _money);
            _resouce = GDEDataManager.GetString(_key+"_"+resouceKey, _resouce);
            _icon = GDEDataManager.GetString(_key+"_"+iconKey, _icon);
            _resouce_Back = GDEDataManager.GetString(_key+"_"+resouce_BackKey, _resouce_Back);
            _paintcolor = GDEDataManager.GetColor(_key+"_"+paintcolorKey, _paintcolor);
        }
        
        /// <summary>
        /// Restores one default, then copies only that value from the dictionary GDEDataManager
        /// returns for _key. Unlike LoadFromDict, this does not consult the saved store afterwards.
        /// </summary>
        public void Reset_isunlcok()
        {
            GDEDataManager.ResetToDefault(_key, isunlcokKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetBool(isunlcokKey, out _isunlcok);
        }
        public void Reset_money()
        {
            GDEDataManager.ResetToDefault(_key, moneyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(moneyKey, out _money);
        }
        public void Reset_resouce()
        {
            GDEDataManager.ResetToDefault(_key, resouceKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(resouceKey, out _resouce);
        }
        public void Reset_icon()
        {
            GDEDataManager.ResetToDefault(_key, iconKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(iconKey, out _icon);
        }
        public void Reset_resouce_Back()
        {
            GDEDataManager.ResetToDefault(_key, resouce_BackKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(resouce_BackKey, out _resouce_Back);
        }
        public void Reset_paintcolor()
        {
            GDEDataManager.ResetToDefault(_key, paintcolorKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetColor(paintcolorKey, out _paintcolor);
        }


        
        /// <summary>
        /// Resets each of the six field keys once, in an order unlike the declarations, then
        /// reloads the whole record in one pass instead of one field at a time.
        /// </summary>
        public void ResetAll()
        {
            GDEDataManager.ResetToDefault(_key, isunlcokKey);
            GDEDataManager.ResetToDefault(_key, moneyKey);
            GDEDataManager.ResetToDefault(_key, resouceKey);
            GDEDataManager.ResetToDefault(_key, iconKey);
            GDEDataManager.ResetToDefault(_key, paintcolorKey);
            GDEDataManager.ResetToDefault(_key, resouce_BackKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            // Passing _key keeps the same record. LoadFromDict reads the dictionary and then the
            // saved store, so the fields take whatever the store holds after the resets.
            LoadFromDict(_key, dict);
        }
    }
}
