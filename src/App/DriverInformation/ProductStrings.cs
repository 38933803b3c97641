namespace App.DriverInformation
{
    /// <summary>
    /// Defines the driver version etc. information in a compile-time accessible manner.
    /// </summary>
    internal static class ProductStrings
    {
        #region Other items

        /// <summary>
        /// The company / creator of the driver.
        /// </summary>
        internal const string VendorName = "Brimeto Inc.";

        /// <summary>
        /// Type of driver (eg. "Brimeto Precision SDK", "Developer SDK", "3D Scanner SDK",...).
        /// </summary>
        internal const string SdkName = "Brimeto Precision SDK";

        /// <summary>
        /// A string containing the driver copyright.
        /// 
        /// Note: This is the copyright shown for this driver assembly.
        /// It normally is the same as the calculation engine copyright.
        /// </summary>
        internal const string CopyrightNotice = "Copyright (c) 2024, Brimeto Inc.";

        #endregion

        #region NO NEED TO CHANGE ANYTHING BELOW THIS POINT!

        //DO NOT MODIFY BELOW HERE!!!

        // Complete version as string
        internal const string ProductVersion = "2025.1.28484.68";

        // SDK version
        internal const string SdkVersion = ProductStrings.ProductVersion;

        #endregion NO NEED TO CHANGE ANYTHING BELOW THIS POINT!
    }
}
