/*
 * Keeps one car record's values in private fields and mirrors each change into GDEDataManager
 * under a key made of the record key, an underscore and the field's name. LoadFromDict fills the
 * fields from a dictionary and then hands over to LoadFromSavedData, which looks up each saved
 * value and passes the field's current value as the second argument. Property setters write
 * through only when the new value differs from the cached one. The Reset_ methods and ResetAll
 * call GDEDataManager.ResetToDefault and then re-read fields from the record's dictionary, so the
 * record key has to be set before any setter or reset runs.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// Car record: unlock state and prices, upgrade level and stats, the paint/wheel/board items
    /// (kept by item key) and the free-mode position; saved under "&lt;car key&gt;_&lt;field key&gt;".
    /// </summary>
    public class GDECarData : IGDEData
    {
        /// <summary>
        /// Cached values behind the properties. Getters return only these, so a read shows the last
        /// load, set or reset. It never reads the store directly.
        /// </summary>
        private bool _isunlcok;
        private string _toshow;
        private int _money;
        private int _upDateMoney;
        private int _nowLevel;
        private float _speed;
        private float _speedAdd;
        private float _handl;
        private float _handlAdd;
        private string _buycarneedrealmoney;
        private string _buycarkeykey;
        private string _fullUpdatekey;
        /// <summary>
        /// The three lists start as empty List objects, so a fresh record gives empty lists. The
        /// string fields and the GDEItemData references start as null, the numbers as zero and the
        /// bool as false, until a loader runs.
        /// </summary>
        private List<GDEItemData> _paint_list = new List<GDEItemData>();
        private List<GDEItemData> _wheel_list = new List<GDEItemData>();
        private List<GDEItemData> _borad_list = new List<GDEItemData>();
        private GDEItemData _nowpaint;
        private GDEItemData _temppaint;
        private GDEItemData _nowwheel;
        /// <summary>
        /// Vector3 fields start at Vector3.zero until a loader or setter assigns them.
        /// </summary>
        private Vector3 _oldPosition;
        private Vector3 _oldAngle;

        /// <summary>
        /// Leaves the key empty. A later LoadFromDict or LoadFromSavedData call assigns it, and
        /// every save key is built from it.
        /// </summary>
        public GDECarData()
        {
            _key = string.Empty;
            
        }
        
        /// <summary>
        /// Stores the key only and loads no field. Call LoadFromDict or LoadFromSavedData before
        /// reading values, or the getters return the type defaults.
        /// </summary>
        public GDECarData(string key)
        {
            _key = key;
            
        }

        
        
        /// <summary>
        /// Field names used twice: as the entry name inside the record's dictionary, and as the
        /// suffix of the save key. For a record key of "car1", money is saved under "car1_money".
        /// Changing one of these strings moves where the value is stored, and a value saved under
        /// the old name is no longer read.
        /// </summary>
        private static string isunlcokKey = "isunlcok";
        private static string toshowKey = "toshow";
        private static string moneyKey = "money";
        private static string upDateMoneyKey = "upDateMoney";
        private static string nowLevelKey = "nowLevel";
        private static string speedKey = "speed";
        private static string speedAddKey = "speedAdd";
        private static string handlKey = "handl";
        private static string handlAddKey = "handlAdd";
        private static string buycarneedrealmoneyKey = "buycarneedrealmoney";
        private static string buycarkeykeyKey = "buycarkeykey";
        private static string fullUpdatekeyKey = "fullUpdatekey";
        private static string paint_listKey = "paint_list";
        private static string wheel_listKey = "wheel_list";
        private static string borad_listKey = "borad_list";
        private static string nowpaintKey = "nowpaint";
        private static string temppaintKey = "temppaint";
        private static string nowwheelKey = "nowwheel";
        private static string oldPositionKey = "oldPosition";
        private static string oldAngleKey = "oldAngle";
        
        
        
        
        /// <summary>
        /// Each property follows the same pattern: the getter returns the cached field, and the
        /// setter updates it and calls the matching GDEDataManager setter only when the value
        /// changes, so assigning the same value twice causes one write.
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
        public string toshow
        {
            get
            {
                
                return _toshow;
                
            }
            set
            {
                if(_toshow != value)
                {
                    
                    _toshow  = value;
                    GDEDataManager.SetString(_key+"_"+toshowKey, _toshow);
                    
                }
                
            }
        }
        /// <summary>
        /// Ints are saved through SetInt. A repeated assignment of the same amount does not write
        /// again.
        /// </summary>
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
        public int upDateMoney
        {
            get
            {
                
                return _upDateMoney;
                
            }
            set
            {
                if(_upDateMoney != value)
                {
                    
                    _upDateMoney  = value;
                    GDEDataManager.SetInt(_key+"_"+upDateMoneyKey, _upDateMoney);
                    
                }
                
            }
        }
        public int nowLevel
        {
            get
            {
                
                return _nowLevel;
                
            }
            set
            {
                if(_nowLevel != value)
                {
                    
                    _nowLevel  = value;
                    GDEDataManager.SetInt(_key+"_"+nowLevelKey, _nowLevel);
                    
                }
                
            }
        }
        /// <summary>
        /// Floats are compared exactly, so 1.0f and 1.0000001f count as different and cause a
        /// write, while assigning the identical float does not.
        /// </summary>
        public float speed
        {
            get
            {
                
                return _speed;
                
            }
            set
            {
                if(_speed != value)
                {
                    
                    _speed  = value;
                    GDEDataManager.SetFloat(_key+"_"+speedKey, _speed);
                    
                }
                
            }
        }
        public float speedAdd
        {
            get
            {
                
                return _speedAdd;
                
            }
            set
            {
                if(_speedAdd != value)
                {
                    
                    _speedAdd  = value;
                    GDEDataManager.SetFloat(_key+"_"+speedAddKey, _speedAdd);
                    
                }
                
            }
        }
        public float handl
        {
            get
            {
                
                return _handl;
                
            }
            set
            {
                if(_handl != value)
                {
                    
                    _handl  = value;
                    GDEDataManager.SetFloat(_key+"_"+handlKey, _handl);
                    
                }
                
            }
        }
        public float handlAdd
        {
            get
            {
                
                return _handlAdd;
                
            }
            set
            {
                if(_handlAdd != value)
                {
                    
                    _handlAdd  = value;
                    GDEDataManager.SetFloat(_key+"_"+handlAddKey, _handlAdd);
                    
                }
                
            }
        }
        /// <summary>
        /// String != compares contents in C#, so assigning an equal string built elsewhere does not
        /// cause a write.
        /// </summary>
        public string buycarneedrealmoney
        {
            get
            {
                
                return _buycarneedrealmoney;
                
            }
            set
            {
                if(_buycarneedrealmoney != value)
                {
                    
                    _buycarneedrealmoney  = value;
                    GDEDataManager.SetString(_key+"_"+buycarneedrealmoneyKey, _buycarneedrealmoney);
                    
                }
                
            }
        }
        public string buycarkeykey
        {
            get
            {
                
                return _buycarkeykey;
                
            }
            set
            {
                if(_buycarkeykey != value)
                {
                    
                    _buycarkeykey  = value;
                    GDEDataManager.SetString(_key+"_"+buycarkeykeyKey, _buycarkeykey);
                    
                }
                
            }
        }
        public string fullUpdatekey
        {
            get
            {
                
                return _fullUpdatekey;
                
            }
            set
            {
                if(_fullUpdatekey != value)
                {
                    
                    _fullUpdatekey  = value;
                    GDEDataManager.SetString(_key+"_"+fullUpdatekeyKey, _fullUpdatekey);
                    
                }
                
            }
        }
        /// <summary>
        /// != on a List compares references. Adding to or removing from the list returned by the
        /// getter changes the cached list but never reaches this setter, so nothing is saved. Only
        /// assigning a different list object calls SetCustomList.
        /// </summary>
        public List<GDEItemData> paint_list
        {
            get
            {
                
                return _paint_list;
                
            }
            set
            {
                if(_paint_list != value)
                {
                    
                    _paint_list  = value;
                    GDEDataManager.SetCustomList(_key+"_"+paint_listKey, _paint_list);
                    
                }
                
            }
        }
        public List<GDEItemData> wheel_list
        {
            get
            {
                
                return _wheel_list;
                
            }
            set
            {
                if(_wheel_list != value)
                {
                    
                    _wheel_list  = value;
                    GDEDataManager.SetCustomList(_key+"_"+wheel_listKey, _wheel_list);
                    
                }
                
            }
        }
        public List<GDEItemData> borad_list
        {
            get
            {
                
                return _borad_list;
                
            }
            set
            {
                if(_borad_list != value)
                {
                    
                    _borad_list  = value;
                    GDEDataManager.SetCustomList(_key+"_"+borad_listKey, _borad_list);
                    
                }
                
            }
        }
        /// <summary>
        /// The item reference is saved through SetCustom, not a value setter. This matches the
        /// TryGetCustomRef and GetCustom calls used to read it back.
        /// </summary>
        public GDEItemData nowpaint
        {
            get
            {
                
                return _nowpaint;
                
            }
            set
            {
                if(_nowpaint != value)
                {
                    
                    _nowpaint  = value;
                    GDEDataManager.SetCustom(_key+"_"+nowpaintKey, _nowpaint);
                    
                }
                
            }
        }
        public GDEItemData temppaint
        {
            get
            {
                
                return _temppaint;
                
            }
            set
            {
                if(_temppaint != value)
                {
                    
                    _temppaint  = value;
                    GDEDataManager.SetCustom(_key+"_"+temppaintKey, _temppaint);
                    
                }
                
            }
        }
        public GDEItemData nowwheel
        {
            get
            {
                
                return _nowwheel;
                
            }
            set
            {
                if(_nowwheel != value)
                {
                    
                    _nowwheel  = value;
                    GDEDataManager.SetCustom(_key+"_"+nowwheelKey, _nowwheel);
                    
                }
                
            }
        }
        /// <summary>
        /// Unity's Vector3 != treats vectors that differ by a tiny amount as equal. A move smaller
        /// than that tolerance is not stored and is not saved.
        /// </summary>
        public Vector3 oldPosition
        {
            get
            {
                
                return _oldPosition;
                
            }
            set
            {
                if(_oldPosition != value)
                {
                    
                    _oldPosition  = value;
                    GDEDataManager.SetVector3(_key+"_"+oldPositionKey, _oldPosition);
                    
                }
                
            }
        }
        public Vector3 oldAngle
        {
            get
            {
                
                return _oldAngle;
                
            }
            set
            {
                if(_oldAngle != value)
                {
                    
                    _oldAngle  = value;
                    GDEDataManager.SetVector3(_key+"_"+oldAngleKey, _oldAngle);
                    
                }
                
            }
        }
        
        
        /// <summary>
        /// Sets the key first, because LoadFromSavedData and every later setter build their save
        /// keys from it.
        /// </summary>
        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            // With no dictionary, only the saved values are looked up. The fallbacks are whatever
            // the fields held before this call.
            if (dict == null)
            {
                LoadFromSavedData(dataKey);
                return;
            }

            
            
            
            // Each TryGet writes straight into a backing field through an out parameter and
            // bypasses the setters, so loading never triggers a save. Because C# requires an out
            // parameter to be assigned, a field is overwritten even when its entry is missing from
            // the dictionary.
            dict.TryGetBool(isunlcokKey, out _isunlcok);
            dict.TryGetString(toshowKey, out _toshow);
            dict.TryGetInt(moneyKey, out _money);
            dict.TryGetInt(upDateMoneyKey, out _upDateMoney);
            dict.TryGetInt(nowLevelKey, out _nowLevel);
            dict.TryGetFloat(speedKey, out _speed);
            dict.TryGetFloat(speedAddKey, out _speedAdd);
            dict.TryGetFloat(handlKey, out _handl);
            dict.TryGetFloat(handlAddKey, out _handlAdd);
            dict.TryGetString(buycarneedrealmoneyKey, out _buycarneedrealmoney);
            dict.TryGetString(buycarkeykeyKey, out _buycarkeykey);
            dict.TryGetString(fullUpdatekeyKey, out _fullUpdatekey);
            // The list fields are replaced by whatever the call outputs. A list obtained earlier
            // from a getter is no longer the one this record holds.
            dict.TryGetCustomList(paint_listKey, out _paint_list);
            dict.TryGetCustomList(wheel_listKey, out _wheel_list);
            dict.TryGetCustomList(borad_listKey, out _borad_list);
            dict.TryGetCustomRef(nowpaintKey, out _nowpaint);
            dict.TryGetCustomRef(temppaintKey, out _temppaint);
            dict.TryGetCustomRef(nowwheelKey, out _nowwheel);
            dict.TryGetVector3(oldPositionKey, out _oldPosition);
            dict.TryGetVector3(oldAngleKey, out _oldAngle);
            
            // Runs after the dictionary pass, so the values just read from the dictionary are the
            // ones passed as fallbacks when the saved values are looked up.
            LoadFromSavedData(dataKey);
        }
        
        /// <summary>
        /// Sets the key, then re-reads every field from GDEDataManager using "&lt;key&gt;_&lt;field
        /// name&gt;". The current field value goes in as the second argument, so what this gives
        /// depends on what the fields held beforehand: type defaults, dictionary values or earlier
        /// sets.
        /// </summary>
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;

            
            
            _isunlcok = GDEDataManager.GetBool(_key+"_"+isunlcokKey, _isunlcok);
            _toshow = GDEDataManager.GetString(_key+"_"+toshowKey, _toshow);
            _money = GDEDataManager.GetInt(_key+"_"+moneyKey, _money);
            _upDateMoney = GDEDataManager.GetInt(_key+"_"+upDateMoneyKey, _upDateMoney);
            _nowLevel = GDEDataManager.GetInt(_key+"_"+nowLevelKey, _nowLevel);
            _speed = GDEDataManager.GetFloat(_key+"_"+speedKey, _speed);
            _speedAdd = GDEDataManager.GetFloat(_key+"_"+speedAddKey, _speedAdd);
            _handl = GDEDataManager.GetFloat(_key+"_"+handlKey, _handl);
            _handlAdd = GDEDataManager.GetFloat(_key+"_"+handlAddKey, _handlAdd);
            _buycarneedrealmoney = GDEDataManager.GetString(_key+"_"+buycarneedrealmoneyKey, _buycarneedrealmoney);
            _buycarkeykey = GDEDataManager.GetString(_key+"_"+buycarkeykeyKey, _buycarkeykey);
            _fullUpdatekey = GDEDataManager.GetString(_key+"_"+fullUpdatekeyKey, _fullUpdatekey);
            // The lists and item references are looked up the same way through GetCustomList and
            // GetCustom, each with the current object as the second argument.
            _paint_list = GDEDataManager.GetCustomList(_key+"_"+paint_listKey, _paint_list);
            _wheel_list = GDEDataManager.GetCustomList(_key+"_"+wheel_listKey, _wheel_list);
            _borad_list = GDEDataManager.GetCustomList(_key+"_"+borad_listKey, _borad_list);
            _nowpaint = GDEDataManager.GetCustom(_key+"_"+nowpaintKey, _nowpaint);
            _temppaint = GDEDataManager.GetCustom(_key+"_"+temppaintKey, _temppaint);
            _nowwheel = GDEDataManager.GetCustom(_key+"_"+nowwheelKey, _nowwheel);
            _oldPosition = GDEDataManager.GetVector3(_key+"_"+oldPositionKey, _oldPosition);
            _oldAngle = GDEDataManager.GetVector3(_key+"_"+oldAngleKey, _oldAngle);
        }
        
        /// <summary>
        /// Each Reset_ method has the same three steps. It calls ResetToDefault for this one field,
        /// fetches the dictionary stored under the plain record key (not the
        /// "&lt;key&gt;_&lt;field&gt;" save key), and reads only that field's entry back into the
        /// backing field. The setter is not used, so no Set call follows.
        /// </summary>
        public void Reset_isunlcok()
        {
            GDEDataManager.ResetToDefault(_key, isunlcokKey);
            Dictionary<string, object> dict;
            // The out dictionary is the whole record's dictionary. Only the one entry named below
            // is copied; all other cached fields keep their values.
            GDEDataManager.Get(_key, out dict);
            dict.TryGetBool(isunlcokKey, out _isunlcok);
        }
        public void Reset_toshow()
        {
            GDEDataManager.ResetToDefault(_key, toshowKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(toshowKey, out _toshow);
        }
        public void Reset_money()
        {
            GDEDataManager.ResetToDefault(_key, moneyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(moneyKey, out _money);
        }
        public void Reset_upDateMoney()
        {
            GDEDataManager.ResetToDefault(_key, upDateMoneyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(upDateMoneyKey, out _upDateMoney);
        }
        public void Reset_nowLevel()
        {
            GDEDataManager.ResetToDefault(_key, nowLevelKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetInt(nowLevelKey, out _nowLevel);
        }
        public void Reset_speed()
        {
            GDEDataManager.ResetToDefault(_key, speedKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetFloat(speedKey, out _speed);
        }
        public void Reset_speedAdd()
        {
            GDEDataManager.ResetToDefault(_key, speedAddKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetFloat(speedAddKey, out _speedAdd);
        }
        public void Reset_handl()
        {
            GDEDataManager.ResetToDefault(_key, handlKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetFloat(handlKey, out _handl);
        }
        public void Reset_handlAdd()
        {
            GDEDataManager.ResetToDefault(_key, handlAddKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetFloat(handlAddKey, out _handlAdd);
        }
        public void Reset_buycarneedrealmoney()
        {
            GDEDataManager.ResetToDefault(_key, buycarneedrealmoneyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(buycarneedrealmoneyKey, out _buycarneedrealmoney);
        }
        public void Reset_buycarkeykey()
        {
            GDEDataManager.ResetToDefault(_key, buycarkeykeyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(buycarkeykeyKey, out _buycarkeykey);
        }
        public void Reset_fullUpdatekey()
        {
            GDEDataManager.ResetToDefault(_key, fullUpdatekeyKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetString(fullUpdatekeyKey, out _fullUpdatekey);
        }
        /// <summary>
        /// For the lists, the reset replaces the cached List object. Lists handed out earlier by
        /// paint_list keep their old contents.
        /// </summary>
        public void Reset_paint_list()
        {
            GDEDataManager.ResetToDefault(_key, paint_listKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetCustomList(paint_listKey, out _paint_list);
        }
        public void Reset_wheel_list()
        {
            GDEDataManager.ResetToDefault(_key, wheel_listKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetCustomList(wheel_listKey, out _wheel_list);
        }
        public void Reset_borad_list()
        {
            GDEDataManager.ResetToDefault(_key, borad_listKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetCustomList(borad_listKey, out _borad_list);
        }
        public void Reset_nowpaint()
        {
            GDEDataManager.ResetToDefault(_key, nowpaintKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetCustomRef(nowpaintKey, out _nowpaint);
        }
        public void Reset_temppaint()
        {
            GDEDataManager.ResetToDefault(_key, temppaintKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetCustomRef(temppaintKey, out _temppaint);
        }
        public void Reset_nowwheel()
        {
            GDEDataManager.ResetToDefault(_key, nowwheelKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetCustomRef(nowwheelKey, out _nowwheel);
        }
        public void Reset_oldPosition()
        {
            GDEDataManager.ResetToDefault(_key, oldPositionKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetVector3(oldPositionKey, out _oldPosition);
        }
        public void Reset_oldAngle()
        {
            GDEDataManager.ResetToDefault(_key, oldAngleKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            dict.TryGetVector3(oldAngleKey, out _oldAngle);
        }


        /// <summary>
        /// Calls ResetToDefault for every field key in turn, then reloads all fields at once
        /// instead of calling each Reset_ method.
        /// </summary>
        public void ResetAll()
        {
            GDEDataManager.ResetToDefault(_key, isunlcokKey);
            GDEDataManager.ResetToDefault(_key, toshowKey);
            GDEDataManager.ResetToDefault(_key, moneyKey);
            GDEDataManager.ResetToDefault(_key, upDateMoneyKey);
            GDEDataManager.ResetToDefault(_key, nowLevelKey);
            GDEDataManager.ResetToDefault(_key, speedKey);
            GDEDataManager.ResetToDefault(_key, speedAddKey);
            GDEDataManager.ResetToDefault(_key, handlKey);
            GDEDataManager.ResetToDefault(_key, handlAddKey);
            GDEDataManager.ResetToDefault(_key, buycarneedrealmoneyKey);
            GDEDataManager.ResetToDefault(_key, buycarkeykeyKey);
            GDEDataManager.ResetToDefault(_key, fullUpdatekeyKey);
            GDEDataManager.ResetToDefault(_key, paint_listKey);
            GDEDataManager.ResetToDefault(_key, wheel_listKey);
            GDEDataManager.ResetToDefault(_key, borad_listKey);
            GDEDataManager.ResetToDefault(_key, nowpaintKey);
            GDEDataManager.ResetToDefault(_key, temppaintKey);
            GDEDataManager.ResetToDefault(_key, nowwheelKey);
            GDEDataManager.ResetToDefault(_key, oldPositionKey);
            GDEDataManager.ResetToDefault(_key, oldAngleKey);
            Dictionary<string, object> dict;
            GDEDataManager.Get(_key, out dict);
            // LoadFromDict reads every field from the dictionary and then runs LoadFromSavedData.
            // If Get gives a null dictionary, LoadFromDict's null branch is taken and only saved
            // values are looked up.
            LoadFromDict(_key, dict);
        }
    }
}
