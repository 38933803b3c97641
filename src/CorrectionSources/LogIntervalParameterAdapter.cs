/*
 * Adapts the driver proxy's log interval parameter to the interface-side LogIntervalParameter. The
 * interval is cached in the base class, and every change is written through to the proxy.
 */
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.DriverProxy.Common.Bridge;

namespace CorrectionSources
{
  internal class LogIntervalParameterAdapter : TorvaDor.DriverCommon.Interfaces.Gnss.DataLog.LogIntervalParameter, IProxyObjectHolder<TorvaDor.DriverProxy.Gnss.Wrapper.ILogParameterProxy>
  {
      /// <summary>
      /// ProxyObject has to be set before UpdateFromProxy runs, because the interval proxy is
      /// looked up from it.
      /// </summary>
      public LogIntervalParameterAdapter(TorvaDor.DriverProxy.Gnss.Wrapper.ILogParameterProxy proxyObject)
      {
        ProxyObject = proxyObject;
        UpdateFromProxy();
      }

      public override double Interval
      {
          get
          {
              return base.Interval;
          }
          set
          {
              base.Interval = value;
              LogIntervalParameterProxy.setInterval(value);
          }
      }

      private TorvaDor.DriverProxy.Gnss.Wrapper.ILogIntervalParameterProxy LogIntervalParameterProxy
      {
          get { return TorvaDor.DriverProxy.Gnss.Wrapper.ILogParameterProxy.getLogIntervalParameter(ProxyObject); }
      }


      public TorvaDor.DriverProxy.Gnss.Wrapper.ILogParameterProxy ProxyObject { get; private set;}
    
      /// <summary>
      /// Assigns base.Interval rather than Interval, so refreshing from the proxy does not send the
      /// same value back to it.
      /// </summary>
      public void UpdateFromProxy()
      {
          base.Interval = LogIntervalParameterProxy.getInterval();
      }
  }
}
