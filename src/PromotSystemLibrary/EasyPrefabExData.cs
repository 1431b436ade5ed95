using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

namespace PromotSystemLibrary
{
    /// <summary>
    /// The extra values a prefab keeps: GetExData collects them (each subclass registers its own with
    /// RegisterValue), SetExData gives them back to the fields of the same names.
    /// </summary>
    public abstract class EasyPrefabExData : MonoBehaviour
    {
        public List<EasyPrefabsStringData> exDatas = new List<EasyPrefabsStringData>();

        public virtual void GetExData()
        {
            exDatas.Clear();
        }

        public virtual void SetExData(List<EasyPrefabsStringData> list)
        {
            exDatas = new List<EasyPrefabsStringData>(list);
            foreach (EasyPrefabsStringData data in list)
            {
                FieldInfo field = GetType().GetField(data.key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                {
                    field.SetValue(this, Convert.ChangeType(data.value, field.FieldType, CultureInfo.InvariantCulture));
                }
            }
        }

        public void RegisterValue<T>(T value, string key)
        {
            exDatas.RemoveAll(d => d.key == key);
            exDatas.Add(new EasyPrefabsStringData(key, Convert.ToString(value, CultureInfo.InvariantCulture)));
        }
    }
}
