/*
 * Translates textbook edition codes into short names and holds the edition codes as shared static
 * strings. GetNameByCode compares codes without regard to case and returns any code it does not
 * list unchanged. The fields hold single-character junior-high codes and two-character
 * primary-school codes. Several of the primary-school codes are the ones GetNameByCode converts.
 */
using System;

namespace QuestionMain.QuesDAL
{
    internal class BookEdit
    {
        /// <summary>
        /// Because the switch runs on the lowercased code, both "B1" and "b1" give "WY3". Any code
        /// not listed, such as "A1", comes back unchanged with its original casing. The code must
        /// not be null, because ToLower is called on it.
        /// </summary>
        internal static string GetNameByCode(string code)
        {
            string name = code;
            switch (code.ToLower())
            {
                // The case labels are the lowercased forms of the primary-school field values
                // below; for example, XX小学外研版三年级起点 is "B1", which becomes "b1" and maps to "WY3".
                case "b1": //外研版小学三年级起点
                    name = "WY3";
                    break;
                case "b2":
                    name = "YYB1";
                    break;
                case "b3":
                    name = "YYB3";
                    break;
                case "a8": //沪教牛津
                    name = "SH";
                    break;
                case "a9": //外研版小学1年级起点
                    name = "WY1";
                    break;
                case "a5":  //人教PEP
                    name = "PEP";
                    break;
                case "a6":  //人教新起点
                    name = "XQD";
                    break;
                case "a7":  //译林牛津
                    name = "YL";
                    break;
                // No field in this class holds "B8" or "B6", so these two cases only serve codes
                // that come from elsewhere.
                case "b8":
                    name = "J1";
                    break; 
                case "b6":
                    name = "KG";
                    break;                    
            }
            return name;
        }

        internal static string ZH综合 = "";
        //初中
        internal static string RJ人教 = "0";
        internal static string SJ苏教 = "1";
        internal static string BS北师大 = "2";
        internal static string WY外研 = "3";
        internal static string YW语文 = "4";
        internal static string JJ冀教 = "5";
        internal static string BJ北京课改 = "6";
        internal static string HD华东师大 = "7";
        internal static string EJ鄂教 = "8";
        internal static string HB河北大学 = "9";
        internal static string HJ沪教 = "A";
        internal static string HK沪科 = "B";
        internal static string LJ鲁教 = "C";
        internal static string SK苏科 = "D";
        internal static string XJ湘教 = "E";
        internal static string ZJ浙教 = "F";
        internal static string YL译林牛津 = "G";
        internal static string HJ沪教牛津 = "H";
        internal static string HY沪粤 = "I";
        internal static string JK教科 = "J";
        internal static string RA仁爱 = "K";
        internal static string LJ牛津深圳 = "L";
        internal static string SH上海新世纪 = "M";

        internal static string TJ天津人教 = "N";
        internal static string TJ天津外研 = "P";
        internal static string GZ牛津广州 = "Q";
        internal static string SY牛津沈阳 = "R";

        internal static string RJ人教六年级 = "S";
        internal static string HL黑龙江人教 = "T";
        internal static string QD青岛版 = "U";

        internal static string EEC = "V";
        internal static string CC长春版 = "W";

        internal static string WY外研初中起点 = "Y";



        //小学
        internal static string XX小学人教 = "A1";
        internal static string XX小学苏教 = "A2";
        internal static string XX小学北师大 = "A3";
        internal static string XX小学沪教 = "A4";

        internal static string XX小学人教PEP = "A5";
        internal static string XX小学人教新起点 = "A6";
        internal static string XX小学译林牛津 = "A7";
        internal static string XX小学上海牛津 = "A8";
        internal static string XX小学外研版一年级起点 = "A9";
        internal static string XX小学外研版三年级起点 = "B1";
        internal static string XX小学北师大一年级起点 = "B2";
        internal static string XX小学北师大三年级起点 = "B3";
               
    }

}
