/*
 * Lists the record keys as public static strings. Each field name joins a record type with the
 * record's name, and its value is the bare name, so LevelData_level1 holds "level1". A value like
 * this is what a data object such as GDELevelDataData takes as its _key, and that key is then
 * joined with a field key, so "level1" with money becomes "level1_money" in the saved store. The
 * fields are neither const nor readonly, so any code can reassign them at run time, and every
 * later lookup would then use the new string.
 */
using UnityEngine;
namespace GameDataEditor
{
    /// <summary>
    /// Has only static string fields and no methods, so using it just means reading one field's
    /// value. Nothing here checks whether a record with that key exists in GDEDataManager.
    /// </summary>
    public class GDEItemKeys
    {
        /// <summary>
        /// Stunt keys: the value drops the StuntData prefix, so StuntData_stunt5 yields "stunt5".
        /// The value is the record name alone and does not say which type it belongs to.
        /// </summary>
        public static string StuntData_stunt1 = "stunt1";
        public static string StuntData_stunt2 = "stunt2";
        public static string StuntData_stunt3 = "stunt3";
        public static string StuntData_stunt4 = "stunt4";
        public static string StuntData_stunt5 = "stunt5";
        public static string StuntData_stunt6 = "stunt6";
        public static string StuntData_stunt7 = "stunt7";
        public static string StuntData_stunt8 = "stunt8";
        public static string StuntData_stunt9 = "stunt9";
        public static string StuntData_stunt10 = "stunt10";
        public static string StuntData_stunt11 = "stunt11";
        public static string StuntData_stunt12 = "stunt12";
        /// <summary>
        /// The numbering goes from stunt12 straight to stunt14, so there are twenty stunt keys.
        /// Code that builds these names by counting from 1 to 21 would produce a "stunt13" that no
        /// field here holds.
        /// </summary>
        public static string StuntData_stunt14 = "stunt14";
        public static string StuntData_stunt15 = "stunt15";
        public static string StuntData_stunt16 = "stunt16";
        public static string StuntData_stunt17 = "stunt17";
        public static string StuntData_stunt18 = "stunt18";
        public static string StuntData_stunt19 = "stunt19";
        public static string StuntData_stunt20 = "stunt20";
        public static string StuntData_stunt21 = "stunt21";
        /// <summary>
        /// Forty level keys, level1 through level40, numbered without gaps. Each value equals the
        /// part of the field name after LevelData_. Given to GDELevelDataData, "level7" saves its
        /// hp as "level7_hp".
        /// </summary>
        public static string LevelData_level1 = "level1";
        public static string LevelData_level2 = "level2";
        public static string LevelData_level3 = "level3";
        public static string LevelData_level4 = "level4";
        public static string LevelData_level5 = "level5";
        public static string LevelData_level6 = "level6";
        public static string LevelData_level7 = "level7";
        public static string LevelData_level8 = "level8";
        public static string LevelData_level9 = "level9";
        public static string LevelData_level10 = "level10";
        public static string LevelData_level11 = "level11";
        public static string LevelData_level12 = "level12";
        public static string LevelData_level13 = "level13";
        public static string LevelData_level14 = "level14";
        public static string LevelData_level15 = "level15";
        public static string LevelData_level16 = "level16";
        public static string LevelData_level17 = "level17";
        public static string LevelData_level18 = "level18";
        public static string LevelData_level19 = "level19";
        public static string LevelData_level20 = "level20";
        public static string LevelData_level21 = "level21";
        public static string LevelData_level22 = "level22";
        public static string LevelData_level23 = "level23";
        public static string LevelData_level24 = "level24";
        public static string LevelData_level25 = "level25";
        public static string LevelData_level26 = "level26";
        public static string LevelData_level27 = "level27";
        public static string LevelData_level28 = "level28";
        public static string LevelData_level29 = "level29";
        public static string LevelData_level30 = "level30";
        public static string LevelData_level31 = "level31";
        public static string LevelData_level32 = "level32";
        public static string LevelData_level33 = "level33";
        public static string LevelData_level34 = "level34";
        public static string LevelData_level35 = "level35";
        public static string LevelData_level36 = "level36";
        public static string LevelData_level37 = "level37";
        public static string LevelData_level38 = "level38";
        public static string LevelData_level39 = "level39";
        public static string LevelData_level40 = "level40";
        /// <summary>
        /// Eight car keys, Dinosaur1 to Dinosaur8, declared out of numeric order. The order has no
        /// effect, because each key is a separate field and nothing here iterates over them.
        /// </summary>
        public static string Car_Dinosaur2 = "Dinosaur2";
        public static string Car_Dinosaur1 = "Dinosaur1";
        public static string Car_Dinosaur8 = "Dinosaur8";
        public static string Car_Dinosaur3 = "Dinosaur3";
        public static string Car_Dinosaur4 = "Dinosaur4";
        public static string Car_Dinosaur5 = "Dinosaur5";
        public static string Car_Dinosaur6 = "Dinosaur6";
        public static string Car_Dinosaur7 = "Dinosaur7";
        /// <summary>
        /// Item keys are built from car, part and number. For each of car1 to car6 there are
        /// Paint1-5, Borad1-5 and Wheel1-5, fifteen keys per car. Given to GDEItemData,
        /// "car1_Paint1" saves its money as "car1_Paint1_money", so the saved-data name carries two
        /// underscores.
        /// </summary>
        public static string Item_car1_Paint1 = "car1_Paint1";
        public static string Item_car1_Paint2 = "car1_Paint2";
        public static string Item_car1_Paint3 = "car1_Paint3";
        public static string Item_car1_Paint4 = "car1_Paint4";
        public static string Item_car1_Paint5 = "car1_Paint5";
        /// <summary>
        /// Borad is the spelling used in both the field name and the value, so any key built
        /// elsewhere must use it exactly as written, or it will not match these records.
        /// </summary>
        public static string Item_car1_Borad1 = "car1_Borad1";
        public static string Item_car1_Borad2 = "car1_Borad2";
        public static string Item_car1_Borad3 = "car1_Borad3";
        public static string Item_car1_Borad4 = "car1_Borad4";
        public static string Item_car1_Borad5 = "car1_Borad5";
        /// <summary>
        /// The wheel keys for car1 follow the same car_part_number shape as the paint and Borad
        /// keys above.
        /// </summary>
        public static string Item_car1_Wheel1 = "car1_Wheel1";
        public static string Item_car1_Wheel2 = "car1_Wheel2";
        public static string Item_car1_Wheel3 = "car1_Wheel3";
        public static string Item_car1_Wheel4 = "car1_Wheel4";
        public static string Item_car1_Wheel5 = "car1_Wheel5";
        /// <summary>
        /// car2 repeats car1's fifteen-key layout, with only the car prefix changed in both the
        /// field name and the value.
        /// </summary>
        public static string Item_car2_Paint1 = "car2_Paint1";
        public static string Item_car2_Paint2 = "car2_Paint2";
        public static string Item_car2_Paint3 = "car2_Paint3";
        public static string Item_car2_Paint4 = "car2_Paint4";
        public static string Item_car2_Paint5 = "car2_Paint5";
        public static string Item_car2_Borad1 = "car2_Borad1";
        public static string Item_car2_Borad2 = "car2_Borad2";
        public static string Item_car2_Borad3 = "car2_Borad3";
        public static string Item_car2_Borad4 = "car2_Borad4";
        public static string Item_car2_Borad5 = "car2_Borad5";
        public static string Item_car2_Wheel1 = "car2_Wheel1";
        public static string Item_car2_Wheel2 = "car2_Wheel2";
        public static string Item_car2_Wheel3 = "car2_Wheel3";
        public static string Item_car2_Wheel4 = "car2_Wheel4";
        public static string Item_car2_Wheel5 = "car2_Wheel5";
        public static string Item_car3_Paint1 = "car3_Paint1";
        public static string Item_car3_Paint2 = "car3_Paint2";
        public static string Item_car3_Paint3 = "car3_Paint3";
        public static string Item_car3_Paint4 = "car3_Paint4";
        public static string Item_car3_Paint5 = "car3_Paint5";
        public static string Item_car3_Borad1 = "car3_Borad1";
        public static string Item_car3_Borad2 = "car3_Borad2";
        public static string Item_car3_Borad3 = "car3_Borad3";
        public static string Item_car3_Borad4 = "car3_Borad4";
        public static string Item_car3_Borad5 = "car3_Borad5";
        public static string Item_car3_Wheel1 = "car3_Wheel1";
        public static string Item_car3_Wheel2 = "car3_Wheel2";
        public static string Item_car3_Wheel3 = "car3_Wheel3";
        public static string Item_car3_Wheel4 = "car3_Wheel4";
        public static string Item_car3_Wheel5 = "car3_Wheel5";
        public static string Item_car4_Paint1 = "car4_Paint1";
        public static string Item_car4_Paint2 = "car4_Paint2";
        public static string Item_car4_Paint3 = "car4_Paint3";
        public static string Item_car4_Paint4 = "car4_Paint4";
        public static string Item_car4_Paint5 = "car4_Paint5";
        public static string Item_car4_Borad1 = "car4_Borad1";
        public static string Item_car4_Borad2 = "car4_Borad2";
        public static string Item_car4_Borad3 = "car4_Borad3";
        public static string Item_car4_Borad4 = "car4_Borad4";
        public static string Item_car4_Borad5 = "car4_Borad5";
        public static string Item_car4_Wheel1 = "car4_Wheel1";
        public static string Item_car4_Wheel2 = "car4_Wheel2";
        public static string Item_car4_Wheel3 = "car4_Wheel3";
        public static string Item_car4_Wheel4 = "car4_Wheel4";
        public static string Item_car4_Wheel5 = "car4_Wheel5";
        public static string Item_car5_Paint1 = "car5_Paint1";
        public static string Item_car5_Paint2 = "car5_Paint2";
        public static string Item_car5_Paint3 = "car5_Paint3";
        public static string Item_car5_Paint4 = "car5_Paint4";
        public static string Item_car5_Paint5 = "car5_Paint5";
        public static string Item_car5_Borad1 = "car5_Borad1";
        public static string Item_car5_Borad2 = "car5_Borad2";
        public static string Item_car5_Borad3 = "car5_Borad3";
        public static string Item_car5_Borad4 = "car5_Borad4";
        public static string Item_car5_Borad5 = "car5_Borad5";
        public static string Item_car5_Wheel1 = "car5_Wheel1";
        public static string Item_car5_Wheel2 = "car5_Wheel2";
        public static string Item_car5_Wheel3 = "car5_Wheel3";
        public static string Item_car5_Wheel4 = "car5_Wheel4";
        public static string Item_car5_Wheel5 = "car5_Wheel5";
        public static string Item_car6_Paint1 = "car6_Paint1";
        public static string Item_car6_Paint2 = "car6_Paint2";
        public static string Item_car6_Paint3 = "car6_Paint3";
        public static string Item_car6_Paint4 = "car6_Paint4";
        public static string Item_car6_Paint5 = "car6_Paint5";
        public static string Item_car6_Borad1 = "car6_Borad1";
        public static string Item_car6_Borad2 = "car6_Borad2";
        public static string Item_car6_Borad3 = "car6_Borad3";
        public static string Item_car6_Borad4 = "car6_Borad4";
        public static string Item_car6_Borad5 = "car6_Borad5";
        public static string Item_car6_Wheel1 = "car6_Wheel1";
        public static string Item_car6_Wheel2 = "car6_Wheel2";
        public static string Item_car6_Wheel3 = "car6_Wheel3";
        public static string Item_car6_Wheel4 = "car6_Wheel4";
        public static string Item_car6_Wheel5 = "car6_Wheel5";
        /// <summary>
        /// car7 and car8 have only Paint1 to Paint5, with no Borad or Wheel keys. Code that loops
        /// over all three parts for every car from 1 to 8 would ask for names not listed here.
        /// </summary>
        public static string Item_car7_Paint1 = "car7_Paint1";
        public static string Item_car7_Paint2 = "car7_Paint2";
        public static string Item_car7_Paint3 = "car7_Paint3";
        public static string Item_car7_Paint4 = "car7_Paint4";
        public static string Item_car7_Paint5 = "car7_Paint5";
        public static string Item_car8_Paint1 = "car8_Paint1";
        public static string Item_car8_Paint2 = "car8_Paint2";
        public static string Item_car8_Paint3 = "car8_Paint3";
        public static string Item_car8_Paint4 = "car8_Paint4";
        public static string Item_car8_Paint5 = "car8_Paint5";
        /// <summary>
        /// The single UserData key, whose value matches the field name's suffix, so the type and
        /// the record name read the same.
        /// </summary>
        public static string UserData_UserData = "UserData";
        /// <summary>
        /// Two scene keys, scene1 and scene2. The value is the bare name, in the same way as the
        /// other groups.
        /// </summary>
        public static string SceneData_scene1 = "scene1";
        public static string SceneData_scene2 = "scene2";
        /// <summary>
        /// Ten GoodInfo keys, good1 to good10, numbered without gaps. Each value drops the
        /// GoodInfo_ prefix.
        /// </summary>
        public static string GoodInfo_good1 = "good1";
        public static string GoodInfo_good2 = "good2";
        public static string GoodInfo_good3 = "good3";
        public static string GoodInfo_good4 = "good4";
        public static string GoodInfo_good5 = "good5";
        public static string GoodInfo_good6 = "good6";
        public static string GoodInfo_good7 = "good7";
        public static string GoodInfo_good8 = "good8";
        public static string GoodInfo_good9 = "good9";
        public static string GoodInfo_good10 = "good10";
    }
}
