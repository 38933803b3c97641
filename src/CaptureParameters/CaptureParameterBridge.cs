/*
 * Exposes one camera capture-parameter proxy as typed parameter objects for brightness, brightness
 * reference window, dynamic range and frame. Each object holds its proxy and forwards every read
 * and write through a static typed accessor on ICaptureParameterProxy, so values always come live
 * from the proxy. Enum-like values cross the boundary through MappingTable subclasses, mapping key
 * to proxy value on writes and back on reads. Only the frame parameter keeps local state: a cached
 * IFrame wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Vision.Wrapper;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;
using TorvaDor.Interfaces.Vision.CaptureParameter;
using FrameBridge = TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame.Frame;
using FrameTypeMapping = TorvaDor.DriverCommon.MappingTable<TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame.Frame.FrameTypeMap, TorvaDor.Interfaces.Utilities.Types.FrameType, TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy>;

namespace CaptureParameters
{
	/// <summary>
	/// Brightness setter passes the value straight to the proxy; nothing here checks it against
	/// MinBrightness or MaxBrightness.
	/// </summary>
	internal class BrightnessCaptureParameter : ICaptureParameterBrightness, IGeneralCaptureParameter, IImageCaptureParameter, ICaptureParameter, IPanoramicCaptureParameter, IVideoCaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
	{
		private readonly ICaptureParameterProxy mCameraParameterProxy;

		public BrightnessCaptureParameter(ICaptureParameterProxy proxy)
		{
			mCameraParameterProxy = proxy;
		}

		public CaptureParameterType Type => CaptureParameterType.Brightness;

		public int MinBrightness => ICaptureParameterProxy.getCaptureParameterBrightness(ProxyObject).getMinBrightness();

		public int MaxBrightness => ICaptureParameterProxy.getCaptureParameterBrightness(ProxyObject).getMaxBrightness();

		public int Brightness
		{
			get
			{
				return ICaptureParameterProxy.getCaptureParameterBrightness(ProxyObject).getBrightness();
			}
			set
			{
				ICaptureParameterProxy.getCaptureParameterBrightness(ProxyObject).setBrightness(value);
			}
		}

		public ICaptureParameterProxy ProxyObject => mCameraParameterProxy;

		public void UpdateFromProxy()
		{
		}
	}

	/// <summary>
	/// The three normalized window values are forwarded unchanged in both directions, with no range
	/// checks in this class.
	/// </summary>
	internal class BrightnessReferenceWindowParameter : ICaptureParameterBrightnessReferenceWindow, IGeneralCaptureParameter, IImageCaptureParameter, ICaptureParameter, IPanoramicCaptureParameter, IVideoCaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
	{
		private readonly ICaptureParameterProxy mCameraParameterProxy;

		public BrightnessReferenceWindowParameter(ICaptureParameterProxy proxy)
		{
			mCameraParameterProxy = proxy;
		}

		public CaptureParameterType Type => CaptureParameterType.BrightnessReferenceWindow;

		public double NormalizedCenterColumn
		{
			get
			{
				return ICaptureParameterProxy.getCaptureParameterBrightnessReferenceWindow(ProxyObject).getNormalizedCenterColumn();
			}
			set
			{
				ICaptureParameterProxy.getCaptureParameterBrightnessReferenceWindow(ProxyObject).setNormalizedCenterColumn(value);
			}
		}

		public double NormalizedCenterRow
		{
			get
			{
				return ICaptureParameterProxy.getCaptureParameterBrightnessReferenceWindow(ProxyObject).getNormalizedCenterRow();
			}
			set
			{
				ICaptureParameterProxy.getCaptureParameterBrightnessReferenceWindow(ProxyObject).setNormalizedCenterRow(value);
			}
		}

		public double NormalizedWindowSize
		{
			get
			{
				return ICaptureParameterProxy.getCaptureParameterBrightnessReferenceWindow(ProxyObject).getNormalizedWindowSize();
			}
			set
			{
				ICaptureParameterProxy.getCaptureParameterBrightnessReferenceWindow(ProxyObject).setNormalizedWindowSize(value);
			}
		}

		public ICaptureParameterProxy ProxyObject => mCameraParameterProxy;

		public void UpdateFromProxy()
		{
		}
	}

	internal class DynamicRangeParameter : ICaptureParameterDynamicRange, IImageCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
	{
		/// <summary>
		/// Pairs each public DynamicRange with its proxy counterpart, High with DR_HIGH and Low
		/// with DR_LOW, for both directions of translation.
		/// </summary>
		private class DynamicRangeMap : MappingTable<DynamicRangeMap, DynamicRange, DynamicRangeProxy>
		{
			protected override void Fill()
			{
				Add(DynamicRange.High, DynamicRangeProxy.DR_HIGH);
				Add(DynamicRange.Low, DynamicRangeProxy.DR_LOW);
			}
		}

		private readonly ICaptureParameterProxy mCameraParameterProxy;

		public DynamicRangeParameter(ICaptureParameterProxy proxy)
		{
			mCameraParameterProxy = proxy;
		}

		public CaptureParameterType Type => CaptureParameterType.DynamicRange;

		public DynamicRange DynamicRange
		{
			get
			{
				// Reads the proxy's current value and maps it back to the public enum, so a proxy
				// reporting DR_LOW yields DynamicRange.Low.
				return MappingTable<DynamicRangeMap, DynamicRange, DynamicRangeProxy>.Map.MapValueToKey(ICaptureParameterProxy.getCaptureParameterDynamicRange(ProxyObject).getDynamicRange());
			}
			set
			{
				ICaptureParameterProxy.getCaptureParameterDynamicRange(ProxyObject).setDynamicRange(MappingTable<DynamicRangeMap, DynamicRange, DynamicRangeProxy>.Map.MapKeyToValue(value));
			}
		}

		public ICaptureParameterProxy ProxyObject => mCameraParameterProxy;

		public void UpdateFromProxy()
		{
		}
	}

	internal class FrameCaptureParameter : ICaptureParameterFrame, IPanoramicCaptureParameter, ICaptureParameter, IProxyObjectHolder<ICaptureParameterProxy>
	{
		/// <summary>
		/// Cached wrapper, set by the first Frame read or by the setter, so repeated reads return
		/// the same IFrame instance.
		/// </summary>
		private IFrame mFrame;

		private readonly ICaptureParameterProxy mCameraParameterProxy;

		private ICaptureParameterFrameProxy ParameterProxy => ICaptureParameterProxy.getCaptureParameterFrame(ProxyObject);

		public FrameCaptureParameter(ICaptureParameterProxy proxy)
		{
			mCameraParameterProxy = proxy;
		}

		public CaptureParameterType Type => CaptureParameterType.Frame;

		/// <summary>
		/// Lazy iterator: the proxy's list is fetched only when enumeration starts, and again on
		/// every new enumeration.
		/// </summary>
		public IEnumerable<FrameType> ListAllFrameTypes()
		{
			foreach (FrameTypeProxy current in ICaptureParameterProxy.getCaptureParameterFrame(ProxyObject).listAllFrameTypes())
			{
				yield return FrameTypeMapping.Map.MapValueToKey(current);
			}
		}

		public IFrame CreateFrame(FrameType frameType)
		{
			// Contains enumerates the proxy's full list on each call, so a type the proxy does not
			// list is rejected before any frame is created.
			if (!ListAllFrameTypes().Contains(frameType))
			{
				throw new ArgumentException("Unsupported frame type.");
			}
			// The new frame is only returned; it does not become the current frame until it is
			// assigned to Frame.
			return FrameBridge.MapFrame(ParameterProxy.createFrame(FrameTypeMapping.Map.MapKeyToValue(frameType)));
		}

		public IFrame Frame
		{
			get
			{
				// On first read, take the proxy's current frame, or a clone of its default frame
				// if none is set. Cloning means the default frame object itself is never the one
				// installed. The chosen frame is then written back with setFrame, so the proxy and
				// the cached wrapper refer to the same frame proxy.
				if (mFrame == null)
				{
					IFrameProxy frame = ParameterProxy.getFrame();
					if (frame == null)
					{
						frame = ParameterProxy.getDefaultFrame().clone();
					}
					IFrameProxy iFrameProxy = frame;
					mFrame = FrameBridge.MapFrame(iFrameProxy);
					ParameterProxy.setFrame(iFrameProxy);
				}
				return mFrame;
			}
			set
			{
				// Only IFrame implementations that expose an IFrameProxy can be assigned, because
				// the proxy needs the underlying frame proxy rather than the wrapper.
				IProxyObjectHolder<IFrameProxy> proxyObjectHolder = value as IProxyObjectHolder<IFrameProxy>;
				if (proxyObjectHolder == null)
				{
					throw new ArgumentException("Unknown IFrame subclass");
				}
				// Replacing the cache here means the next get returns this exact instance instead
				// of re-reading the proxy.
				mFrame = value;
				ParameterProxy.setFrame(proxyObjectHolder.ProxyObject);
			}
		}

		public ICaptureParameterProxy ProxyObject => mCameraParameterProxy;

		public void UpdateFromProxy()
		{
		}
	}
}
