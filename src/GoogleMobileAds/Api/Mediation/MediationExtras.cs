using System.Collections.Generic;

namespace GoogleMobileAds.Api.Mediation
{
    // Defines extra parameters used to configure specific ad networks when making an ad request.
    public abstract class MediationExtras
    {
        // Gets the class name for the Android ad network extras builder.
        public abstract string AndroidMediationExtraBuilderClassName { get; }

        // Gets the class name for the iOS ad network extras builder.
        public abstract string IOSMediationExtraBuilderClassName { get; }

        /// <summary>
        /// Extras starts as an empty dictionary, so a new instance never has it null. Subclasses
        /// may replace it through the protected setter.
        /// </summary>
        public MediationExtras()
        {
            Extras = new Dictionary<string, string>();
        }

        // Gets or sets the extra parameters as key-value pairs.
        public Dictionary<string, string> Extras { get; protected set; }
    }
}
