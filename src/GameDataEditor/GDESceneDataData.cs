/*
 * Caches one scene record's values in private fields and writes each change into GDEDataManager
 * under "<record key>_<field name>". Loading is two-step: LoadFromDict copies the dictionary
 * entries into the fields, then LoadFromSavedData looks each one up in the saved data, passing the
 * field's value as the second argument. Setters write only when the value changes. The Reset_
 * methods and ResetAll call ResetToDefault and refresh the cache from the record's dictionary, so
 * the record key must be in place before any of them runs.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// Map record: unlock state and prices, shown name and icon, skin index, ground textures and
    /// light; saved under "&lt;scene key&gt;_&lt;field key&gt;".
    /// </summary>
    public class GDESceneDataData : IGDEData
    {
        /// <summary>
        /// Backing fields read by the getters. Strings start as null, the ints and the float as
        /// zero and the bool as false, until a loader assigns them.
        /// </summary>
        private bool _isunlcok;
        private int _money;
        private string _usd;
        private string _paykey;
        private string _sceneShowName;
        private string _viewImage;
        private int _itemSkin;
        private string _roadTexture;
        private string _cliffTexture;
        private string _twoTexture;
        private string _groundTexture;
        private string _bottomTexture;
        private float _light;

        /// <summary>
        /// Leaves the key empty. A loader sets it later, and every save key depends on it.
        /// </summary>
        public GDESceneDataData()
        {
            _key = string.Empty;
            
        }
        
        /// <summary>
        /// Assigns the key only and reads no value. Call LoadFromDict or LoadFromSavedData before
        /// using the getters.
        /// </summary>
        public GDESceneDataData(string key)
        {
            _key = key;
            
        }

        
        
        /// <summary>
        /// Each name is both the entry looked up in the record's dictionary and the suffix of the
        /// save key. For a record key "scene1", itemSkin is saved as "scene1_itemSkin". Renaming a
        /// string here leaves any value saved under the old name unread.
        /// </summary>
        private static string isunlcokKey = "isunlcok";
        private static string moneyKey = "money";
        private static string usdKey = "usd";
        private static string paykeyKey = "paykey";
        private static string sceneShowNameKey = "sceneShowName";
        private static string viewImageKey = "viewImage";
        private static string itemSkinKey = "itemSkin";
        private static string roadTextureKey = "roadTexture";
        private static string cliffTextureKey = "cliffTexture";
        private static string twoTextureKey = "twoTexture";
        private static string groundTextureKey = "groundTexture";
        private static string bottomTextureKey = "bottomTexture";
        private static string lightKey = "light";
        
        
        
        
        /// <summary>
        /// All properties share one pattern: the getter returns the cached field, and the setter
        /// stores the new value and calls the typed GDEDataManager setter only on a change, so
        /// repeated assignments of one value cause one write.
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
        /// String != compares contents, so assigning an equal string does not write. Changing
        /// between null and a string does count as a change.
        /// </summary>
        public string usd
        {
            get
            {
                
                return _usd;
                
            }
            set
            {
                if(_usd != value)
                {
                    
                    _usd  = value;
                    GDEDataManager.SetString(_key+"_"+usdKey, _usd);
                    
                }
                
            }
        }
        public string paykey
        {
            get
            {
                
                return _paykey;
                
            }
            set
            {
                if(_paykey != value)
                {
                    
                    _paykey  = value;
                    GDEDataManager.SetString(_key+"_"+paykeyKey, _paykey);
                    
                }
                
            }
        }
        public string sceneShowName
        {
            get
            {
                
                return _sceneShowName;
                
            }
            set
            {
                if(_sceneShowName != value)
                {
                    
                    _sceneShowName  = value;
                    GDEDataManager.SetString(_key+"_"+sceneShowNameKey, _sceneShowName);
                    
                }
                
            }
        }
        public string viewImage
        {
            get
            {
                
                return _viewImage;
                
            }
            set
            {
                if(_viewImage != value)
                {
                    
                    _viewImage  = value;
                    GDEDataManager.SetString(_key+"_"+viewImageKey, _viewImage);
                    
                }
                
            }
        }
        /// <summary>
        /// Int saved with SetInt. Only a different number triggers the write.
        /// </summary>
        public int itemSkin
        {
            get
            {
                
                return _itemSkin;
                
            }
            set
            {
                if(_itemSkin != value)
                {
                    
                    _itemSkin  = value;
                    GDEDataManager.SetInt(_key+"_"+itemSkinKey, _itemSkin);
                    
                }
                
            }
        }
        public string roadTexture
        {
            get
            {
                
                return _roadTexture;
                
            }
            set
            {
                if(_roadTexture != value)
                {
                    
                    _roadTexture  = value;
                    GDEDataManager.SetString(_key+"_"+roadTextureKey, _roadTexture);
                    
                }
                
            }
        }
        public string cliffTexture
        {
            get
            {
                
                return _cliffTexture;
                
            }
            set
            {
                if(_cliffTexture != value)
                {
                    
                    _cliffTexture  = value;
                    GDEDataManager.SetString(_key+"_"+cliffTextureKey, _cliffTexture);
                    
                }
                
            }
        }
        public string twoTexture
        {
            get
            {
                
                return _twoTexture;
                
            }
            set
            {
                if(_twoTexture != value)
                {
                    
                    _twoTexture  = value;
                    GDEDataManager.SetString(_key+"_"+twoTextureKey, _twoTexture);
                    
                }
                
            }
        }
        public string groundTexture
        {
            get
            {
                
                return _groundTexture;
                
            }
            set
            {
                if(_groundTexture != value)
                {
                    
                    _groundTexture  = value;
                    GDEDataManager.SetString(_key+"_"+groundTextureKey, _groundTexture);
                    
                }
                
            }
        }
        public string bottomTexture
        {
            get
            {
                
                return _bottomTexture;
                
            }
            set
            {
                if(_bottomTexture != value)
                {
                    
                    _bottomTexture  = value;
                    GDEDataManager.SetString(_key+"_"+bottomTextureKey, _bottomTexture);
                    
                }
                
            }
        }
        /// <summary>
        /// Exact float comparison: 0.5f to 0.5f writes nothing, and 0.5f to 0.50001f writes once.
        /// </summary>
        public float light
        {
            get
            {
                
                return _light;
                
            }
            set
            {
                if(_light != value)
                {
                    
                    _light  = value;
                    GDEDataManager.SetFloat(_key+"_"+lightKey, _light);
                    
                }
                
            }
        }
        
        
        /// <summary>
        /// The key is assigned before any read, because LoadFromSavedData builds
        /// "&lt;key&gt;_&lt;field&gt;" lookups from it.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            // A null dictionary skips the dictionary pass. The saved-data lookups then get the
            // fields' existing values as their fallbacks.
            if (dict == null)
            {
                LoadFromSavedData(dataKey);
                return;
            }

            
            
            
            // The TryGet calls fill the backing fields through out parameters, not the setters, so
            // no saves happen while loading. Every field here is assigned even if its entry is
            // absent, since an out parameter must always be set.
            dict.TryGetBool(isunlcokKey, out _isunlcok);
            dict.TryGetInt(moneyKey, out _money);
            dict.TryGetString(usdKey, out _usd);
            dict.TryGetString(paykeyKey, out _paykey);
            dict.TryGetString(sceneShowNameKey, out _sceneShowName);
            dict.TryGetString(viewImageKey, out _viewImage);
            dict.TryGetInt(itemSkinKey, out _itemSkin);
            dict.TryGetString(roadTextureKey, out _roadTexture);
            dict.TryGetString(cliffTextureKey, out _cliffTexture);
            dict.TryGetString(twoTextureKey, out _twoTexture);
            dict.TryGetString(groundTextureKey, out _groundTexture);
            dict.TryGetString(bottomTextureKey, out _bottomTexture);
            dict.TryGetFloat(lightKey, out _light);
            
            // Runs last, so the dictionary values just read become the fallback arguments for the
            // saved-data lookups.
            LoadFromSavedData(dataKey);
        }
        
        /// <summary>
        /// Looks up every field under "&lt;key&gt;_&lt;field name&gt;", passing the value the field
        /// already holds as the second argument. The result depends on whether LoadFromDict ran
        /// first.
        /// </summary>
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;

            
            
            _isunlcok = GDEDataManager.GetBool(_key+"_"+isunlcokKey, _isunlcok);
            _money = GDEDataManager.GetInt(_key+"_"+moneyKey, _money);
            _usd = GDEDataManager.GetString(_key+"_"+usdKey, _usd);
            _paykey = GDEDataManager.GetString(_key+"_"+paykeyKey, _paykey);
            _sceneShowName = GDEDataManager.GetString(_key+"_"+sceneShowNameKey, _sceneShowName);
            _viewImage = GDEDataManager.GetString(_key+"_"+viewImageKey, _viewImage);
            _itemSkin = GDEDataManager.GetInt(_key+"_"+itemSkinKey, _itemSkin);
            _roadTexture = GDEDataManager.GetString(_key+"_"+roadTextureKey, _roadTexture);
            _cliffTexture = GDEDataManager.GetString(_key+"_"+cliffTextureKey, _cliffTexture);
            _twoTexture = GDEDataManager.GetString(_key+"_"+twoTextureKey, _twoTexture);
            _groundTexture = GDEDataManager.GetString(_key+"_"+groundTextureKey, _groundTexture);
            _bottomTexture = GDEDataManager.GetString(_key+"_"+bottomTextureKey, _bottomTexture);
            _light = GDEDataManager.GetFloat(_key+"_"+lightKey, _light);
        }
        
        /// <summary>
        /// Each Reset_ method calls ResetToDefault for one field, fetches the dictionary stored
        /// under the plain record key, and copies that single entry back into the cache. It writes
        /// the backing field directly, so no Set call follows, and other fields stay as they were.
        /// </summary>
        public void Reset_isunlcok()
        {
            GDEDataManager.ResetToDefault(_key, isunlcokKey);
            Dictionary<string, object> dict;
            // The entry is read from the record's dictionary, not from the "<key>_<field>" save
            // key that the setters use.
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
        public void Reset_usd()
        {
            GDEDataManager.ResetToDefault(_key, usdKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(usdKey, out _usd);
        }
        public void Reset_paykey()
        {
            GDEDataManager.ResetToDefault(_key, paykeyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(paykeyKey, out _paykey);
        }
        public void Reset_sceneShowName()
        {
            GDEDataManager.ResetToDefault(_key, sceneShowNameKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(sceneShowNameKey, out _sceneShowName);
        }
        public void Reset_viewImage()
        {
            GDEDataManager.ResetToDefault(_key, viewImageKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(viewImageKey, out _viewImage);
        }
        public void Reset_itemSkin()
        {
            GDEDataManager.ResetToDefault(_key, itemSkinKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(itemSkinKey, out _itemSkin);
        }
        public void Reset_roadTexture()
        {
            GDEDataManager.ResetToDefault(_key, roadTextureKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(roadTextureKey, out _roadTexture);
        }
        public void Reset_cliffTexture()
        {
            GDEDataManager.ResetToDefault(_key, cliffTextureKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(cliffTextureKey, out _cliffTexture);
        }
        public void Reset_twoTexture()
        {
            GDEDataManager.ResetToDefault(_key, twoTextureKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(twoTextureKey, out _twoTexture);
        }
        public void Reset_groundTexture()
        {
            GDEDataManager.ResetToDefault(_key, groundTextureKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(groundTextureKey, out _groundTexture);
        }
        public void Reset_bottomTexture()
        {
            GDEDataManager.ResetToDefault(_key, bottomTextureKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(bottomTextureKey, out _bottomTexture);
        }
        public void Reset_light()
        {
            GDEDataManager.ResetToDefault(_key, lightKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetFloat(lightKey, out _light);
        }


        /// <summary>
        /// Calls ResetToDefault for each field key, then refreshes the whole cache in one pass.
        /// </summary>
        public void ResetAll()
        {
            GDEDataManager.ResetToDefault(_key, isunlcokKey);
            GDEDataManager.ResetToDefault(_key, moneyKey);
            GDEDataManager.ResetToDefault(_key, usdKey);
            GDEDataManager.ResetToDefault(_key, paykeyKey);
            GDEDataManager.ResetToDefault(_key, sceneShowNameKey);
            GDEDataManager.ResetToDefault(_key, viewImageKey);
            GDEDataManager.ResetToDefault(_key, itemSkinKey);
            GDEDataManager.ResetToDefault(_key, roadTextureKey);
            GDEDataManager.ResetToDefault(_key, cliffTextureKey);
            GDEDataManager.ResetToDefault(_key, twoTextureKey);
            GDEDataManager.ResetToDefault(_key, groundTextureKey);
            GDEDataManager.ResetToDefault(_key, bottomTextureKey);
            GDEDataManager.ResetToDefault(_key, lightKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            // Re-runs the full two-step load: dictionary entries, then saved-data lookups. If Get
            // gives a null dictionary, LoadFromDict falls through to the saved values only.
            LoadFromDict(_key, dict);
        }
    }
}
