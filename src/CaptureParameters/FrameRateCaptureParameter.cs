/*
 * Exposes a device's maximum-frame-rate capture setting by delegating every call to the wrapped
 * capture parameter proxy. Each member fetches the frame-rate-maximum view from the proxy again
 * and translates between FrameRate and FrameRateProxy through a nested mapping table, so no frame
 * rate is stored here.
 */
using System;
using System.Collections.Generic;

using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;

using TorvaDor.Interfaces.Vision.CaptureParameter;
using TorvaDor.Interfaces.Vision.Video;

using TorvaDor.DriverProxy.Vision.Wrapper;

namespace CaptureParameters
{
	internal class FrameRateCaptureParameter : ICaptureParameterFrameRateMaximum, IProxyObjectHolder<ICaptureParameterProxy>
	{
		/// <summary>
		/// Pairs each of the eight FrameRate values with its proxy counterpart, and its Map
		/// instance serves both directions of translation.
		/// </summary>
		private class FrameRateMap : MappingTable<FrameRateMap, FrameRate, FrameRateProxy>
		{
			protected override void Fill()
			{
				base.Add(FrameRate.Fps01, FrameRateProxy.FR_Fps01);
				base.Add(FrameRate.Fps03, FrameRateProxy.FR_Fps03);
				base.Add(FrameRate.Fps05, FrameRateProxy.FR_Fps05);
				base.Add(FrameRate.Fps10, FrameRateProxy.FR_Fps10);
				base.Add(FrameRate.Fps15, FrameRateProxy.FR_Fps15);
				base.Add(FrameRate.Fps20, FrameRateProxy.FR_Fps20);
				base.Add(FrameRate.Fps25, FrameRateProxy.FR_Fps25);
				base.Add(FrameRate.Fps30, FrameRateProxy.FR_Fps30);
			}
		}

		public CaptureParameterType Type
		{
			get { return CaptureParameterType.FrameRateMaximum; }
		}

		public FrameRateCaptureParameter(ICaptureParameterProxy capParameter)
		{
			ProxyObject = capParameter;
		}

		public IEnumerable<FrameRate> ListSupportedFrameRates()
		{
			// Because this is an iterator method, the proxy is only queried when enumeration
			// starts, and the using block disposes the proxy enumerator even if the caller stops
			// early.
			using (var frameRates = ICaptureParameterProxy.getCaptureParameterFrameRateMaximum(ProxyObject).listSupportedFrameRates().GetEnumerator()) {
				while (frameRates.MoveNext()) {
					yield return FrameRateMap.Map.MapValueToKey(frameRates.Current);
				}
			}
		}

		public bool IsSupported(FrameRate frameRate)
		{
			return ICaptureParameterProxy.getCaptureParameterFrameRateMaximum(ProxyObject).isSupported(FrameRateMap.Map.MapKeyToValue(frameRate));
		}

		public FrameRate FrameRateMaximum
		{
			// Both accessors go straight to the proxy, so a read always reflects the device's
			// current value.
			get { return FrameRateMap.Map.MapValueToKey(ICaptureParameterProxy.getCaptureParameterFrameRateMaximum(ProxyObject).getFrameRateMaximum()); }
			set { ICaptureParameterProxy.getCaptureParameterFrameRateMaximum(ProxyObject).setFrameRateMaximum(FrameRateMap.Map.MapKeyToValue(value)); }
		}

		#region IProxyObjectHolder<ICaptureParameterProxy> Members

		public ICaptureParameterProxy ProxyObject { get; private set; }

		public void UpdateFromProxy()
		{
			// no values that get updated.
		}

		#endregion
	}
}
