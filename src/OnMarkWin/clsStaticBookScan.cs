using System;
using System.Configuration;

namespace OnMarkWin
{
    /// <summary>
    /// The signed-in user and the addresses shared by every screen, read from App.config.
    /// </summary>
    public static class clsStaticBookScan
    {
        public static string UserName = ConfigurationManager.AppSettings["UserName"];
        public static int UserID = Convert.ToInt32(ConfigurationManager.AppSettings["UserID"]);
        public static int ValuatorCollegeID = Convert.ToInt32(ConfigurationManager.AppSettings["ValuatorCollegeID"]);
        public static string BaseWebAPI = ConfigurationManager.AppSettings["BaseWebAPI"];
    }
}
