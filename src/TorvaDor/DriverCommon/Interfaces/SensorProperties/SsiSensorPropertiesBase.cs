/*
 * Answers sensor property queries by searching a property sequence that each subclass supplies.
 * Lookups match either by SensorPropertyType tag or by CLR type. The asynchronous variants wrap
 * the type-based lookup through AsyncHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.Interfaces.SensorProperties;

namespace TorvaDor.DriverCommon.Interfaces.SensorProperties
{
    public abstract class SsiSensorPropertiesBase : ISsiSensorProperties
    {
        #region members
        /// <summary>
        /// Each lookup enumerates this anew, so a subclass may return a live or computed sequence;
        /// each tag or type should appear at most once.
        /// </summary>
        protected abstract IEnumerable<ISensorProperty> Properties { get; }
        #endregion

        #region Implementation of ISsiSensorProperties

        #region synchronously

        public virtual TSensorProperty GetProperty<TSensorProperty>(SensorPropertyType<TSensorProperty> sensorPropertyType) where TSensorProperty : class, ISensorProperty
        {
            // SingleOrDefault returns null when nothing matches and throws
            // InvalidOperationException when two properties match. The as cast also yields null
            // when the match is not a TSensorProperty.
            return Properties.SingleOrDefault(a => a.SensorPropertyType == sensorPropertyType) as TSensorProperty;
        }

        public virtual TSensorProperty GetProperty<TSensorProperty>() where TSensorProperty : class, ISensorProperty
        {
            // This matches by runtime type, so a property whose class implements TSensorProperty
            // counts even if its tag differs.
            return Properties.SingleOrDefault(a => a is TSensorProperty) as TSensorProperty;
        }

        public virtual bool HasProperty(SensorPropertyType sensorPropertyType)
        {
            // Any stops at the first match and does not throw on duplicates, unlike the
            // GetProperty lookups.
            return Properties.Any(a => a.SensorPropertyType == sensorPropertyType);
        }

        public virtual ISensorProperty GetProperty(SensorPropertyType sensorPropertyType)
        {
            return Properties.SingleOrDefault(a => a.SensorPropertyType == sensorPropertyType);
        }

        #endregion
        #region asynchronously

        public virtual IAsyncResult BeginGetProperty<TSensorProperty>(AsyncCallback callback, object state) where TSensorProperty : class, ISensorProperty
        {
            return AsyncHelper.BeginMethod(GetProperty<TSensorProperty>, callback, state);
        }

        public virtual IAsyncResult BeginGetProperty<TSensorProperty>(AsyncCallback callback) where TSensorProperty : class, ISensorProperty
        {
            return BeginGetProperty<TSensorProperty>(callback, null);
        }

        public virtual TSensorProperty EndGetProperty<TSensorProperty>(IAsyncResult asyncResult) where TSensorProperty : class, ISensorProperty
        {
            return AsyncHelper.EndMethod<TSensorProperty>(asyncResult);
        }

        #endregion
        #endregion

        #region Implementation of ISsiInterface

        public InterfaceType InterfaceType => InterfaceType.SensorProperties;

        #endregion
    }
}
