/*
 * Base for crash items. Init adds the item to the rule's crash manager under its type, and
 * On_Destroy removes it.
 */
using UnityEngine;

public class CrashItemBase : MonoBehaviour
{
    public crashItemType _crashItemType = crashItemType.otherItem;
    public virtual void Init()
    {
        CarParkGameRule.single.crashTargetManage.RegisterCrashItem(this);
    }

    public virtual void On_Destroy()
    {
        CarParkGameRule.single.crashTargetManage.UnRegisterCrashItem(this);
    }
}
