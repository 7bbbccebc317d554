/*
 * Describes a priced package together with its list of features, where each feature is a pair of
 * item type and feature name.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace SoltaTo
{
    public class EaglePackageFeatures
    {
        public string ItemType { get; set; }
        public string FeatureName { get; set; }
    }

    public class EaglePackages
    {

        private List<EaglePackageFeatures> _Features;

        /// <summary>
        /// The constructor creates an empty feature list, so Features can be added to at once. The
        /// setter accepts any list, including null, which replaces it.
        /// </summary>
        public EaglePackages()
        {
            _Features = new List<EaglePackageFeatures>();
        }

        public int id { get; set; }
        public DateTime Created_Datetime { get; set; }
        public string PackageName { get; set; }
        public decimal PackagePrice { get; set; }
        public List<EaglePackageFeatures> Features { get { return _Features; } set { _Features = value; } }
    }
}
