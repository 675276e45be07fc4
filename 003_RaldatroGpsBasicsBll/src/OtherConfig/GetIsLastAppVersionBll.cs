/*
 * Decides whether a client app has a newer release by comparing the version it sends with the
 * record stored for its app name and platform. When an update exists it returns isLastest 1 with
 * the download URL. For apps in appList on "ios", a version has two parts joined by '@', and the
 * app part is compared before the cs part. Every other case compares one plain dotted version.
 * CompareVersionParts does the numeric part-by-part comparison on both paths.
 */
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.OtherConfig
{
    public class GetIsLastAppVersionBll
    {
        /// <summary>
        /// Filled once by the static constructor. Contains matches names case-sensitively, and only
        /// these names on "ios" take the '@' path.
        /// </summary>
        static readonly List<string> appList;
        static GetIsLastAppVersionBll()
        {
            appList = new List<string>();
            appList.Add("pettorway");
            appList.Add("itracker");
            appList.Add("ebracelet");
            appList.Add("GuanAiBao");
        }
        public GeLastestAndDownloadUrlDto GetIsLastAppVersion(string appName, string platform, string version_get)
        {
            var repoFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var repoAPPVersionManager = repoFactory.CreateAPPVersionManager();

            var model = repoAPPVersionManager.Query().FirstOrDefault(o => o.AppName == appName && o.Platform == platform);

            var isLastest = 0;

            // With no stored record, only isLastest 0 is set, and the URLs and share fields keep
            // their defaults.
            if (model == null)
            {
                return new GeLastestAndDownloadUrlDto() { isLastest = 0 };
            }

            GeLastestAndDownloadUrlDto result = new GeLastestAndDownloadUrlDto() { isLastest = 0 };
            if (appList.Contains(appName)&&platform == "ios")
            {
                if (!string.IsNullOrEmpty(model.Version))
                {
                    string version_get_app = version_get.Remove(version_get.IndexOf('@'));
                    string version_get_cs = version_get.Remove(0, version_get_app.Length + 1);

                    string model_version_app = model.Version.Remove(model.Version.IndexOf('@'));
                    string model_version_cs = model.Version.Remove(0, model_version_app.Length + 1);

                    // An update is flagged when the app part is lower, or when it is equal and the
                    // cs part is lower. The app part is compared part by part as whole numbers, so
                    // "1.10" is newer than "1.9"; the cs part is parsed as a double.
                    int appOrder = CompareVersionParts(version_get_app, model_version_app);
                    if (appOrder < 0 || appOrder == 0 && double.Parse(version_get_cs) < double.Parse(model_version_cs))
                        isLastest = 1;
                }
                result.isLastest = isLastest;
                // The download URL is filled only when an update is flagged; the share fields and
                // command URL are always copied.
                result.downloadUrl = isLastest == 1 ? model.DownloadUrl : "";
                result.shareLink = model.ShareLink;
                result.shareQcode = model.ShareQcode;
                result.command_downloadUrl = model.CmdFileUrl;
            }
            else {
                if (!string.IsNullOrEmpty(model.Version))
                {
                    // Plain versions are compared part by part as whole numbers, so "1.10" counts
                    // as newer than "1.9".
                    if (CompareVersionParts(model.Version, version_get) > 0)
                        isLastest = 1;
                }
                result.isLastest = isLastest;
                result.downloadUrl = isLastest == 1 ? model.DownloadUrl : "";
                result.shareLink = model.ShareLink;
                result.shareQcode = model.ShareQcode;
                result.command_downloadUrl = model.CmdFileUrl;
            }

            return result;
        }

        /// <summary>
        /// Splits on '.' and compares parts as longs, treating missing trailing parts as 0, so
        /// "1.2" equals "1.2.0". For "1.10" against "1.9", the first parts tie, then 10 &gt; 9
        /// gives a positive result. A non-numeric part makes long.Parse throw.
        /// </summary>
        private static int CompareVersionParts(string a, string b)
        {
            var pa = a.Split('.');
            var pb = b.Split('.');
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                long x = i < pa.Length ? long.Parse(pa[i]) : 0;
                long y = i < pb.Length ? long.Parse(pb[i]) : 0;
                if (x != y) return x.CompareTo(y);
            }
            return 0;
        }
    }
}
