/*
 * Holds one level record of fifteen values (a flag, five integers, five floats and four strings)
 * in memory and mirrors each change into GDEDataManager's saved store under the name _key + "_" +
 * field key, so record "level3" saves best as "level3_best". The record is filled in two layers:
 * LoadFromDict copies the dictionary's values, then LoadFromSavedData lays saved values over them.
 * Setters write through only when a value changes. The per-field Reset methods restore one default
 * and re-read it from the dictionary GDEDataManager returns, while ResetAll restores every field
 * and reloads the whole record.
 */
using System.Collections.Generic;
using UnityEngine;
namespace GameDataEditor
{
    /// <summary>
    /// All reads come from the in-memory fields. The saved store is touched only by the setters,
    /// the two Load methods and the Reset methods.
    /// </summary>
    public class GDELevelDataData : IGDEData
    {
        /// <summary>
        /// Backing fields that the Load and Reset methods write directly. Because they skip the
        /// setters, loading never saves anything.
        /// </summary>
        private bool _isunlcok;
        private int _unlockMoney;
        private int _hp;
        private int _nowStars;
        private int _money;
        private int _TargetMoney;
        private float _Time;
        private float _g3st;
        private float _g2st;
        private float _g1st;
        private float _best;
        private string _showName;
        private string _belongscene;
        private string _targetItem;
        private string _itemImage;

        /// <summary>
        /// Leaves _key empty; LoadFromDict and LoadFromSavedData each overwrite _key with the key
        /// they are given.
        /// </summary>
        public GDELevelDataData()
        {
            _key = string.Empty;
            
        }
        
        /// <summary>
        /// Sets only the key; every value remains at its C# default (false, 0, 0f, null) until a
        /// Load method runs.
        /// </summary>
        public GDELevelDataData(string key)
        {
            _key = key;
            
        }

        
        
        /// <summary>
        /// Each name is used twice: as a key into the dictionary in LoadFromDict and the Reset
        /// methods, and as the suffix of the saved-data name. Renaming one breaks the link to data
        /// already saved under the old name. Letter case counts, so TimeKey is "Time" and
        /// TargetMoneyKey is "TargetMoney", both capitalised.
        /// </summary>
        private static string isunlcokKey = "isunlcok";
        private static string unlockMoneyKey = "unlockMoney";
        private static string hpKey = "hp";
        private static string nowStarsKey = "nowStars";
        private static string moneyKey = "money";
        private static string TargetMoneyKey = "TargetMoney";
        private static string TimeKey = "Time";
        private static string g3stKey = "g3st";
        private static string g2stKey = "g2st";
        private static string g1stKey = "g1st";
        private static string bestKey = "best";
        private static string showNameKey = "showName";
        private static string belongsceneKey = "belongscene";
        private static string targetItemKey = "targetItem";
        private static string itemImageKey = "itemImage";
        
        
        
        
        /// <summary>
        /// All fifteen setters follow one rule: compare with the stored value, and only when they
        /// differ update the field and call the matching GDEDataManager setter. Assigning the
        /// current value again writes nothing.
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
        public int unlockMoney
        {
            get
            {
                
                return _unlockMoney;
                
            }
            set
            {
                if(_unlockMoney != value)
                {
                    
                    _unlockMoney  = value;
                    GDEDataManager.SetInt(_key+"_"+unlockMoneyKey, _unlockMoney);
                    
                }
                
            }
        }
        /// <summary>
        /// Like every int here, hp is saved with SetInt under its composite name, for example
        /// "level3_hp".
        /// </summary>
        public int hp
        {
            get
            {
                
                return _hp;
                
            }
            set
            {
                if(_hp != value)
                {
                    
                    _hp  = value;
                    GDEDataManager.SetInt(_key+"_"+hpKey, _hp);
                    
                }
                
            }
        }
        public int nowStars
        {
            get
            {
                
                return _nowStars;
                
            }
            set
            {
                if(_nowStars != value)
                {
                    
                    _nowStars  = value;
                    GDEDataManager.SetInt(_key+"_"+nowStarsKey, _nowStars);
                    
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
        public int TargetMoney
        {
            get
            {
                
                return _TargetMoney;
                
            }
            set
            {
                if(_TargetMoney != value)
                {
                    
                    _TargetMoney  = value;
                    GDEDataManager.SetInt(_key+"_"+TargetMoneyKey, _TargetMoney);
                    
                }
                
            }
        }
        /// <summary>
        /// Float setters compare exactly with !=, so even the smallest change is treated as a
        /// difference and is saved.
        /// </summary>
        public float Time
        {
            get
            {
                
                return _Time;
                
            }
            set
            {
                // NaN never equals itself, so assigning NaN passes this check and calls SetFloat
                // on every assignment, even when the field already holds NaN.
                if(_Time != value)
                {
                    
                    _Time  = value;
                    GDEDataManager.SetFloat(_key+"_"+TimeKey, _Time);
                    
                }
                
            }
        }
        public float g3st
        {
            get
            {
                
                return _g3st;
                
            }
            set
            {
                if(_g3st != value)
                {
                    
                    _g3st  = value;
                    GDEDataManager.SetFloat(_key+"_"+g3stKey, _g3st);
                    
                }
                
            }
        }
        public float g2st
        {
            get
            {
                
                return _g2st;
                
            }
            set
            {
                if(_g2st != value)
                {
                    
                    _g2st  = value;
                    GDEDataManager.SetFloat(_key+"_"+g2stKey, _g2st);
                    
                }
                
            }
        }
        public float g1st
        {
            get
            {
                
                return _g1st;
                
            }
            set
            {
                if(_g1st != value)
                {
                    
                    _g1st  = value;
                    GDEDataManager.SetFloat(_key+"_"+g1stKey, _g1st);
                    
                }
                
            }
        }
        public float best
        {
            get
            {
                
                return _best;
                
            }
            set
            {
                if(_best != value)
                {
                    
                    _best  = value;
                    GDEDataManager.SetFloat(_key+"_"+bestKey, _best);
                    
                }
                
            }
        }
        /// <summary>
        /// String setters compare by value. Null and an empty string count as different, so
        /// switching between them is saved.
        /// </summary>
        public string showName
        {
            get
            {
                
                return _showName;
                
            }
            set
            {
                if(_showName != value)
                {
                    
                    _showName  = value;
                    GDEDataManager.SetString(_key+"_"+showNameKey, _showName);
                    
                }
                
            }
        }
        public string belongscene
        {
            get
            {
                
                return _belongscene;
                
            }
            set
            {
                if(_belongscene != value)
                {
                    
                    _belongscene  = value;
                    GDEDataManager.SetString(_key+"_"+belongsceneKey, _belongscene);
                    
                }
                
            }
        }
        public string targetItem
        {
            get
            {
                
                return _targetItem;
                
            }
            set
            {
                if(_targetItem != value)
                {
                    
                    _targetItem  = value;
                    GDEDataManager.SetString(_key+"_"+targetItemKey, _targetItem);
                    
                }
                
            }
        }
        public string itemImage
        {
            get
            {
                
                return _itemImage;
                
            }
            set
            {
                if(_itemImage != value)
                {
                    
                    _itemImage  = value;
                    GDEDataManager.SetString(_key+"_"+itemImageKey, _itemImage);
                    
                }
                
            }
        }
        
        
        /// <summary>
        /// Dictionary values go in first and saved values are laid on top, because
        /// LoadFromSavedData passes each field's current value as the fallback to GDEDataManager.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            // Without a dictionary, only saved data is read. The fallback for each field is then
            // its current value, which on a new instance is the C# default.
            if (dict == null)
            {
                LoadFromSavedData(dataKey);
                return;
            }

            
            
            
            // Each field goes in as an out argument, so it is always assigned, even when the
            // dictionary lacks that key; values held before this call do not survive a missing
            // key.
            dict.TryGetBool(isunlcokKey, out _isunlcok);
            dict.TryGetInt(unlockMoneyKey, out _unlockMoney);
            dict.TryGetInt(hpKey, out _hp);
            dict.TryGetInt(nowStarsKey, out _nowStars);
            dict.TryGetInt(moneyKey, out _money);
            dict.TryGetInt(TargetMoneyKey, out _TargetMoney);
            dict.TryGetFloat(TimeKey, out _Time);
            dict.TryGetFloat(g3stKey, out _g3st);
            dict.TryGetFloat(g2stKey, out _g2st);
            dict.TryGetFloat(g1stKey, out _g1st);
            dict.TryGetFloat(bestKey, out _best);
            dict.TryGetString(showNameKey, out _showName);
            dict.TryGetString(belongsceneKey, out _belongscene);
            dict.TryGetString(targetItemKey, out _targetItem);
            dict.TryGetString(itemImageKey, out _itemImage);
            
            // Saved values override the dictionary values just read; for example, a dictionary
            // nowStars of 0 and a saved nowStars of 3 leave nowStars at 3.
            LoadFromSavedData(dataKey);
        }
        
        /// <summary>
        /// Can also be called on its own to refresh from the saved store. It sets _key first, so
        /// all fifteen composite names use the key given here.
        /// </summary>
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;

            
            
            // The current value is passed as the second argument, so whenever GetBool falls back
            // to it, the value read from the dictionary in LoadFromDict is what remains.
            _isunlcok = GDEDataManager.GetBool(_key+"_"+isunlcokKey, _isunlcok);
            _unlockMoney = GDEDataManager.GetInt(_key+"_"+unlockMoneyKey, _unlockMoney);
            _hp = GDEDataManager.GetInt(_key+"_"+hpKey, _hp);
            _nowStars = GDEDataManager.GetInt(_key+"_"+nowStarsKey, _nowStars);
            _money = GDEDataManager.GetInt(_key+"_"+moneyKey, _money);
            _TargetMoney = GDEDataManager.GetInt(_key+"_"+TargetMoneyKey, _TargetMoney);
            _Time = GDEDataManager.GetFloat(_key+"_"+TimeKey, _Time);
            _g3st = GDEDataManager.GetFloat(_key+"_"+g3stKey, _g3st);
            _g2st = GDEDataManager.GetFloat(_key+"_"+g2stKey, _g2st);
            _g1st = GDEDataManager.GetFloat(_key+"_"+g1stKey, _g1st);
            _best = GDEDataManager.GetFloat(_key+"_"+bestKey, _best);
            _showName = GDEDataManager.GetString(_key+"_"+showNameKey, _showName);
            _belongscene = GDEDataManager.GetString(_key+"_"+belongsceneKey, _belongscene);
            _targetItem = GDEDataManager.GetString(_key+"_"+targetItemKey, _targetItem);
            _itemImage = GDEDataManager.GetString(_key+"_"+itemImageKey, _itemImage);
        }
        
        /// <summary>
        /// Restores one default, then reads only that value from the dictionary GDEDataManager
        /// returns for _key. The saved store is not consulted afterwards, unlike in LoadFromDict.
        /// </summary>
        public void Reset_isunlcok()
        {
            GDEDataManager.ResetToDefault(_key, isunlcokKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            // Only this one field is refreshed; the other fourteen keep their in-memory values.
            dict.TryGetBool(isunlcokKey, out _isunlcok);
        }
        public void Reset_unlockMoney()
        {
            GDEDataManager.ResetToDefault(_key, unlockMoneyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(unlockMoneyKey, out _unlockMoney);
        }
        public void Reset_hp()
        {
            GDEDataManager.ResetToDefault(_key, hpKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(hpKey, out _hp);
        }
        public void Reset_nowStars()
        {
            GDEDataManager.ResetToDefault(_key, nowStarsKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(nowStarsKey, out _nowStars);
        }
        public void Reset_money()
        {
            GDEDataManager.ResetToDefault(_key, moneyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(moneyKey, out _money);
        }
        public void Reset_TargetMoney()
        {
            GDEDataManager.ResetToDefault(_key, TargetMoneyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(TargetMoneyKey, out _TargetMoney);
        }
        public void Reset_Time()
        {
            GDEDataManager.ResetToDefault(_key, TimeKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetFloat(TimeKey, out _Time);
        }
        public void Reset_g3st()
        {
            GDEDataManager.ResetToDefault(_key, g3stKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetFloat(g3stKey, out _g3st);
        }
        public void Reset_g2st()
        {
            GDEDataManager.ResetToDefault(_key, g2stKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetFloat(g2stKey, out _g2st);
        }
        public void Reset_g1st()
        {
            GDEDataManager.ResetToDefault(_key, g1stKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetFloat(g1stKey, out _g1st);
        }
        public void Reset_best()
        {
            GDEDataManager.ResetToDefault(_key, bestKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetFloat(bestKey, out _best);
        }
        public void Reset_showName()
        {
            GDEDataManager.ResetToDefault(_key, showNameKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(showNameKey, out _showName);
        }
        public void Reset_belongscene()
        {
            GDEDataManager.ResetToDefault(_key, belongsceneKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(belongsceneKey, out _belongscene);
        }
        public void Reset_targetItem()
        {
            GDEDataManager.ResetToDefault(_key, targetItemKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(targetItemKey, out _targetItem);
        }
        public void Reset_itemImage()
        {
            GDEDataManager.ResetToDefault(_key, itemImageKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(itemImageKey, out _itemImage);
        }


        /// <summary>
        /// Resets each of the fifteen field keys once, in an order unlike the declarations, then
        /// reloads the record in a single pass instead of calling the fifteen single-field Reset
        /// methods.
        /// </summary>
        public void ResetAll()
        {
            GDEDataManager.ResetToDefault(_key, isunlcokKey);
            GDEDataManager.ResetToDefault(_key, showNameKey);
            GDEDataManager.ResetToDefault(_key, belongsceneKey);
            GDEDataManager.ResetToDefault(_key, unlockMoneyKey);
            GDEDataManager.ResetToDefault(_key, TimeKey);
            GDEDataManager.ResetToDefault(_key, g3stKey);
            GDEDataManager.ResetToDefault(_key, g2stKey);
            GDEDataManager.ResetToDefault(_key, g1stKey);
            GDEDataManager.ResetToDefault(_key, hpKey);
            GDEDataManager.ResetToDefault(_key, nowStarsKey);
            GDEDataManager.ResetToDefault(_key, moneyKey);
            GDEDataManager.ResetToDefault(_key, bestKey);
            GDEDataManager.ResetToDefault(_key, TargetMoneyKey);
            GDEDataManager.ResetToDefault(_key, targetItemKey);
            GDEDataManager.ResetToDefault(_key, itemImageKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            // Passing _key keeps the same record. LoadFromDict reads the dictionary and then the
            // saved store, so the fields end up with whatever the store holds after the resets.
            LoadFromDict(_key, dict);
        }
    }
}
