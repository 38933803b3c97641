/*
 * Holds the settings for an Android service connection: a context object and a package name. It
 * always reports its parameter type as AndroidService.
 */
using System;
using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    public class ConnectionParameterAndroidServiceSettings : IConnectionParameterAndroidServiceSettings
    {
        private object _context;
        private string _packageName;
        public ConnectionParameterType Type
        { 
            get { return ConnectionParameterType.AndroidService; } 
        }

        /// <summary>
        /// Typed as object, so any value is accepted without a check; users must cast it to the
        /// type they expect.
        /// </summary>
        public object Context
        {
            get
            {
                return _context;
            }
            set
            {
                _context = value;
            }
        }
        public string PackageName
        {
            get
            {
                return _packageName;
            }
            set
            {
                _packageName = value;
            }
        }
    }
}
