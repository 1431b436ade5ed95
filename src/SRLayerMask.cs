/// <summary>
/// Holds a flat set of int bitmask constants, one bit per layer index from 0 to 31, plus None and
/// All; values combine with bitwise OR and are tested with AND.
/// </summary>
public sealed class SRLayerMask
{
    private const string _tsInternal = "1.2.1-Unity4";

    /// <summary>
    /// The private constructor blocks instances, so constants are read only through the type name.
    /// </summary>
    private SRLayerMask()
    {
    }

#region Layers

    /// <summary>
    /// int.MaxValue sets bits 0 to 30 only, so All &amp; CrashItem is 0.
    /// </summary>
    public const int All =  int.MaxValue; //2147483647=0x7fffffff= 2^31 -1
    public const int None =  0; //0
    public const int Default =  1<<0;   //0x00000001   
    public const int TransparentFX =  1<<1;   //0x00000002   
    public const int Ignore_Raycast =  1<<2;   //0x00000004   
    /// <summary>
    /// Bits 3, 6 and 7 have no constant here.
    /// </summary>
    public const int Water =  1<<4;    //0x00000010   
    public const int UI =  1<<5;   //0x00000020   
    public const int Vehicle =  1<<8;   //0x00000100   
    public const int Wheel =  1<<9;   //0x00000200   
    public const int Ground =  1<<10;  //0x00000400   
    public const int Shodow =  1<<11;  //0x00000800   
    public const int Item =  1<<12;   //0x00001000   
    public const int TrafficPoint =  1<<13;   //0x00002000   
    public const int SmallItem =  1<<14;  //0x00004000   
    public const int Build =  1<<15;   //0x00008000   
    public const int NpcCar =  1<<16;  //0x00010000   
    public const int NoColliderGround =  1<<17;  //0x00020000   
    public const int Land =  1<<18;    //0x00040000   
    public const int cage =  1<<19; //0x00080000   
    public const int dinosaur =  1<<20; //0x00100000   
    public const int OnlyGround =  1<<21;  //0x00200000   
    public const int CarTriggerPoint =  1<<22; //0x00400000   
    public const int FootPrintTrigger =  1<<23; //0x00800000   
    public const int Trigger =  1<<24; //0x01000000   
    public const int Road =  1<<25;    //0x02000000   
    public const int CarGreatTrigger =  1<<26; //0x04000000   
    public const int Food =  1<<27;    //0x08000000   
    public const int DontWithWheel =  1<<28;   //0x10000000   
    public const int RoadLight =  1<<29;   //0x20000000   
    public const int Tree =  1<<30;    //0x40000000   
    /// <summary>
    /// int.MinValue is the sign bit, so any mask holding it is negative, e.g. Tree | CrashItem is
    /// 0xC0000000; test with != 0, not &gt; 0.
    /// </summary>
    public const int CrashItem  =   int.MinValue; //0x8000 0000 ; 所有int类型的范围最大值是 2147483647 ==0x7FFFFFFF
#endregion Layers
}
