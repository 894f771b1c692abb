/*
 * Process-wide constants and mutable static state: a product code, the sv value sent with
 * activation requests, subject lists, a view reference, a style name and a count.
 */
using System.Collections.Generic;
using PeldaRix.MainView;

namespace PeldaRix.Common
{
    class CommonInfo
    {
        internal const string PICode = "sxtgz";
        //学科

        internal static List<string> SbjList = new List<string>();

        internal static ViewSbjNormal SbjView = null;
        /// <summary>
        /// 接口调用平台必要标识
        /// </summary>
        internal const string SV = "10000";


        public static List<string> GettedCookimgSbj = new List<string> ();

        public static string CSSIndex = "white";

        internal static int SbjVersionCount = 2;
        
    }
}
