/*
 * Adapts the driver proxy's point code parameter to LogPointCodeParameter. The code is cached in
 * the base class, and writes are forwarded to the proxy.
 */
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;

namespace CorrectionSources
{
  internal class LogPointCodeParameterAdapter : TorvaDor.DriverCommon.Interfaces.Gnss.DataLog.LogPointCodeParameter, IProxyObjectHolder<TorvaDor.DriverProxy.Gnss.Wrapper.ILogParameterProxy>
  {
      public LogPointCodeParameterAdapter(TorvaDor.DriverProxy.Gnss.Wrapper.ILogParameterProxy proxyObject)
      {
        ProxyObject = proxyObject;
        UpdateFromProxy();
      }

      public override string Code
      {
          get
          {
            return base.Code;
          }
          set
          {
            base.Code = value;
		        // A null code is kept locally as null, but the proxy receives string.Empty
		        // instead.
		        LogPointCodeParameterProxy.setCode(value ?? string.Empty);
          }
      }

      private TorvaDor.DriverProxy.Gnss.Wrapper.ILogPointCodeParameterProxy LogPointCodeParameterProxy
      {
          get { return TorvaDor.DriverProxy.Gnss.Wrapper.ILogParameterProxy.getLogPointCodeParameter(ProxyObject); }
      }

      public TorvaDor.DriverProxy.Gnss.Wrapper.ILogParameterProxy ProxyObject { get; private set; }

      /// <summary>
      /// Assigns base.Code rather than Code, so a refresh reads from the proxy without writing the
      /// value back.
      /// </summary>
      public void UpdateFromProxy()
      {
          base.Code = LogPointCodeParameterProxy.getCode();
      }
  }
}
