/*
 * ScanParameter exposes a scanner-parameter proxy through the IScanParameter interface. It
 * translates enum values in both directions through mapping tables and wraps each proxy it returns
 * in an adapter object. The constructor stores the proxy and then calls UpdateFromProxy, which
 * reads Frame and Resolution; each of those getters fills a missing proxy value from a clone of
 * the default, writes it back and caches the wrapper. The setters accept only objects that also
 * hold a proxy, and they hand that proxy to the underlying object. Scan estimation is offered both
 * synchronously and through a Begin/End pair built on the BeginMethod and EndMethod helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame;
using TorvaDor.DriverProxy.Common.Wrapper;
using TorvaDor.DriverProxy.Scanner.Wrapper;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.Utilities.Frame;
using TorvaDor.Interfaces.Utilities.Types;
using static TorvaDor.DriverCommon.AsyncHelper;
using FrameTypeTable = TorvaDor.DriverCommon.MappingTable<TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame.Frame.FrameTypeMap, TorvaDor.Interfaces.Utilities.Types.FrameType, TorvaDor.DriverProxy.Common.Wrapper.FrameTypeProxy>;

namespace ProductInfo;

class ScanParameter : IScanParameter, IProxyObjectHolder<IScanParameterProxy>
{
    /// <summary>
    /// Pairs interface point-format values 0, 1 and 2 with proxy values; the getter and the list
    /// method use MapValueToKey, and the setter uses MapKeyToValue.
    /// </summary>
    internal class PointFormatTypeMap : MappingTable<PointFormatTypeMap, PointFormatType, PointFormatTypeProxy>
    {
        protected override void Fill()
        {
            // ReSharper disable once RedundantCast
            Add((PointFormatType) 0,  PointFormatTypeProxy.PointFormat_CartesianCoordinates);
            Add((PointFormatType) 1,  PointFormatTypeProxy.PointFormat_CartesianCoordinatesAndLuminance);
            Add((PointFormatType) 2,  PointFormatTypeProxy.PointFormat_CartesianCoordinatesLuminanceRGB);
        }
    }

    /// <summary>
    /// Each key from 0 to 6 pairs with exactly one proxy resolution value, so the table can be read
    /// in both directions.
    /// </summary>
    private class ResolutionTypeMap : MappingTable<ResolutionTypeMap, ResolutionType, ResolutionTypeProxy>
    {
        protected override void Fill()
        {
            // ReSharper disable once RedundantCast
            Add((ResolutionType) 0,  ResolutionTypeProxy.ResolutionType_Angular);
            // The Add calls are not in key order, so key 1 pairs with Spatial even though its line
            // comes after keys 2 and 3.
            Add((ResolutionType) 2,  ResolutionTypeProxy.ResolutionType_PresetAngles);
            Add((ResolutionType) 3,  ResolutionTypeProxy.ResolutionType_PresetSpatials);
            Add((ResolutionType) 1,  ResolutionTypeProxy.ResolutionType_Spatial);
            Add((ResolutionType) 4,  ResolutionTypeProxy.ResolutionType_TimeBased);
            Add((ResolutionType) 5,  ResolutionTypeProxy.ResolutionType_Speed);
            Add((ResolutionType) 6,  ResolutionTypeProxy.ResolutionType_PresetSpeed);
        }
    }

    // frame proxy is invalid if assigned from proxy, this class holds the IFrame value for get()
    private IFrame _frame;
    // resolution proxy is invalid if assigned from proxy, this class holds the IScanResolution value for get()
    private IScanResolution _resolution;

    // make sure the proxy would not be GCed
    private readonly IScanParameterProxy _scanParameterProxy;

    public ScanParameter(IScanParameterProxy proxy)
    {
        // The proxy must be stored before UpdateFromProxy runs, because the getters it calls go
        // through ProxyObject.
        _scanParameterProxy = proxy;
        UpdateFromProxy();
    }

    public IFrame Frame
    {
        get
        {
            // The default frame is cloned rather than used directly, which leaves the proxy's
            // default untouched. Writing the result back with setFrame means later reads return
            // the same proxy instead of a fresh clone.
            var frameProxy = ProxyObject.getFrame() ?? ProxyObject.getDefaultFrame().clone();
            IFrame output = TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame.Frame.MapFrame(frameProxy);
            _frame = output;
            ProxyObject.setFrame(frameProxy);
            return output;
        }

        set
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value), "Null frame");

            // A null value was rejected above; any other IFrame that holds no IFrameProxy cannot
            // be passed down, so it is rejected here.
            var target = value as IProxyObjectHolder<IFrameProxy>;
            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            if (target == null)
                throw new ArgumentException("Unknown IFrame subclass", nameof(value));

            // The cache is updated before the proxy, so the get-side cache and the proxy agree
            // once the call completes.
            _frame = value;
            ProxyObject.setFrame(target.ProxyObject);
        }
    }

    public PointFormatType PointFormatType
    {
        get => PointFormatTypeMap.Map.MapValueToKey(ProxyObject.getPointFormatType());
        set => ProxyObject.setPointFormatType(PointFormatTypeMap.Map.MapKeyToValue(value));
    }

    public IScanManagement Manager
    {
        get
        {
            // A null manager on the proxy gives null here; otherwise each read builds a new
            // wrapper around the current proxy manager.
            var manager = ProxyObject.getManager();
            if (manager == null)
            {
                return null;
            }

            // ReSharper disable once ConvertIfStatementToReturnStatement
            if (manager.getScanManageType() == ScanManageTypeProxy.ScanManageType_InternalStorage)
            {
                return new InternalStorageManager(IScanManagementProxy.getAsInternalStorage(manager));
            }

            return new ExternalStorageManager(IScanManagementProxy.getAsExternalStorage(manager));
        }

        set
        {
            // A value that implements neither interface, or null, changes nothing. A value that
            // implements both runs both branches, and the internal-storage manager is set last.
            if (value is IManagementExternalStorage scanManagement)
            {
                var proxy = IScanManagementProxy.getAsExternalStorage(ProxyObject.createScanManager(ScanManageTypeProxy.ScanManageType_ExternalStorage));

                // Strings reach the proxy as Base64 of their UTF-8 bytes; for example, "scans"
                // becomes "c2NhbnM=".
                proxy.setScanFileFolderBase64(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(scanManagement.ScanFileFolder)));
                // The limit is copied into a new ScanLimitProxy, so later changes to the caller's
                // ScanLimit do not reach the proxy.
                proxy.setScanLimit(new ScanLimitProxy(scanManagement.ScanLimit.MinimumDistance,
                    scanManagement.ScanLimit.MaximumDistance));

                ProxyObject.setManager(proxy);
            }

            if (value is IManagementInternalStorage internalStorage)
            {
                var proxy = IScanManagementProxy.getAsInternalStorage(ProxyObject.createScanManager(ScanManageTypeProxy.ScanManageType_InternalStorage));

                proxy.setInstrumentFileFolderBase64(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(internalStorage.InstrumentFileFolder)));
                proxy.setNextScanNameBase64(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(internalStorage.NextScanName)));

                ProxyObject.setManager(proxy);
            }
        }
    }

    public IScanResolution Resolution
    {
        get
        {
            // This follows the same fill-from-cloned-default, cache and write-back pattern as the
            // Frame getter.
            var resolutionProxy = ProxyObject.getResolution() ?? ProxyObject.getDefaultResolution().clone();
            IScanResolution output = this.MapResolution(resolutionProxy);
            _resolution = output;
            ProxyObject.setResolution(resolutionProxy);
            return output;
        }

        set
        {
            // There is no separate null check, because `as` turns null into a null target and the
            // ArgumentException below covers it.
            var target = value as IProxyObjectHolder<IScanResolutionProxy>;
            // ReSharper disable once ConditionIsAlwaysTrueOrFalse
            if (target == null)
                throw new ArgumentException("Unknown subclass of IScanResolution", nameof(value));

            _resolution = value;
            ProxyObject.setResolution(target.ProxyObject);
        }
    }

    public IAsyncResult BeginEstimateScan(AsyncCallback callback, object asyncState)
    {
        // EstimateScan runs through BeginMethod; the caller gets the estimate by passing the
        // returned IAsyncResult to EndEstimateScan.
        return BeginMethod(new Func<IScanEstimate>(EstimateScan), callback, asyncState);
    }

    public IFrame CreateScanFrame(FrameType frameType)
    {
        // The new frame is only created and wrapped, not stored on the parameter; a caller must
        // assign it through Frame to make it take effect.
        return TorvaDor.DriverProxy.Common.Bridge.Utilities.Frame.Frame.MapFrame(ProxyObject.createScanFrame(FrameTypeTable.Map.MapKeyToValue(frameType)));
    }

    public IScanResolution CreateScanResolution(ResolutionType resolutionType)
    {
        // The proxy creates the resolution, and MapResolution then wraps it in the adapter for the
        // type the proxy reports.
        var proxy = ProxyObject.createScanResolution(ResolutionTypeMap.Map.MapKeyToValue(resolutionType));
        return MapResolution(proxy);
    }

    private IScanResolution MapResolution(IScanResolutionProxy proxy)
    {
        // The adapter is chosen from the type the proxy reports, not from the type that was
        // requested. A type not listed here throws ArgumentOutOfRangeException.
        switch (proxy.getResolutionType())
        {
            case ResolutionTypeProxy.ResolutionType_Angular:
                return new AngularResolutionAdapter(proxy);
            case ResolutionTypeProxy.ResolutionType_Spatial:
                return new SpatialResolution(proxy);
            case ResolutionTypeProxy.ResolutionType_PresetAngles:
                return new PresetAnglesResolution(proxy);
            case ResolutionTypeProxy.ResolutionType_Speed:
                return new ResolutionSpeedBridge(proxy);
            case ResolutionTypeProxy.ResolutionType_PresetSpeed:
                return new PresetSpeedResolution(proxy);
            case ResolutionTypeProxy.ResolutionType_TimeBased:
                return new ResolutionTimeBasedBridge(proxy);
            case ResolutionTypeProxy.ResolutionType_PresetSpatials:
                return new ScanResolution(proxy);
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    public IScanEstimate EndEstimateScan(IAsyncResult result)
    {
        // The estimate comes back through EndMethod, paired with BeginEstimateScan.
        return EndMethod<IScanEstimate>(result);
    }

    public IScanEstimate EstimateScan()
    {
        return WrapEstimate(ProxyObject.estimateScan());
    }

    public bool SaveParameter()
    {
        return ProxyObject.saveParameter();
    }


    /// <summary>
    /// Seconds from the time estimate become TimeSpan values, so a remaining time of 90 becomes
    /// 00:01:30; the three point counts pass through unchanged.
    /// </summary>
    internal static IScanEstimate WrapEstimate(IScanEstimateProxy estimateProxy)
    {
        TimeEstimateProxy teProxy = estimateProxy.getTimeEstimate();
        return new TorvaDor.DriverCommon.Interfaces.Scanner.ScanEstimate(
            new TorvaDor.Interfaces.Utilities.Time.TimeEstimate(
                TimeSpan.FromSeconds(teProxy.getTimeElapsed()),
                TimeSpan.FromSeconds(teProxy.getTimeRemaining()),
                TimeSpan.FromSeconds(teProxy.getPredictedDuration())),
            estimateProxy.getPointsNumberScanned(),
            estimateProxy.getPointsNumberRemaining(),
            estimateProxy.getPointsNumberPredicted());
    }

    public IEnumerable<FrameType> ListAllFrameTypes()
    {
        List<FrameType> output = new List<FrameType>();
        // The list is built eagerly and the enumerator is disposed in finally. Any mapping failure
        // therefore surfaces during this call, not while the caller iterates.
        IEnumerator<FrameTypeProxy> iter = ProxyObject.listAllFrameTypes().GetEnumerator();
        try
        {
            while (iter.MoveNext())
            {
                FrameTypeProxy fromProxy = iter.Current;
                output.Add(FrameTypeTable.Map.MapValueToKey(fromProxy));
            }
        }
        finally
        {
            iter.Dispose();
        }

        return output;
    }

    public IEnumerable<PointFormatType> ListAllPointFormatTypes()
    {
        List<PointFormatType> output = new List<PointFormatType>();
        // This follows the same eager copy-and-map pattern as ListAllFrameTypes, using the
        // point-format table.
        IEnumerator<PointFormatTypeProxy> iter = ProxyObject.listAllPointFormatTypes().GetEnumerator();
        try
        {
            while (iter.MoveNext())
            {
                PointFormatTypeProxy fromProxy = iter.Current;
                output.Add(PointFormatTypeMap.Map.MapValueToKey(fromProxy));
            }
        }
        finally
        {
            iter.Dispose();
        }

        return output;
    }

    public IEnumerable<ResolutionType> ListAllScanResolutionTypes()
    {
        List<ResolutionType> output = new List<ResolutionType>();
        // This follows the same eager pattern, translated back through ResolutionTypeMap.
        IEnumerator<ResolutionTypeProxy> iter = ProxyObject.listAllScanResolutionTypes().GetEnumerator();
        try
        {
            while (iter.MoveNext())
            {
                ResolutionTypeProxy fromProxy = iter.Current;
                output.Add(ResolutionTypeMap.Map.MapValueToKey(fromProxy));
            }
        }
        finally
        {
            iter.Dispose();
        }

        return output;
    }

    public IEnumerable<ScanManageType> ListSupportedScanManageTypes()
    {
        // Unlike the other list methods, this one is lazy: the proxy list is read and mapped only
        // as the caller enumerates, and each new enumeration reads it again.
        foreach (var type in ProxyObject.listSupportedScanManageTypes())
        {
            yield return MapScanManageType(type);
        }
    }

    private ScanManageType MapScanManageType(ScanManageTypeProxy type)
    {
        if (type == ScanManageTypeProxy.ScanManageType_InternalStorage) return ScanManageType.StorageInternal;
        if (type == ScanManageTypeProxy.ScanManageType_ExternalStorage) return ScanManageType.ExternalStorage;

        // Any proxy manage type other than the two storage kinds throws when that element is
        // reached during enumeration.
        throw new ArgumentOutOfRangeException("value", type, null);
    }

    public IScanManagement CreateScanManager(ScanManageType scanManageType)
    {
        // Contains enumerates the lazy sequence, so an unmappable supported type from the proxy
        // throws here before any manager is created.
        if (!ListSupportedScanManageTypes().Contains(scanManageType))
            throw new ArgumentException("Not supported ScanManageType");

        // Only ExternalStorage is handled explicitly; any other supported type falls through to
        // the internal-storage manager below.
        if (scanManageType == ScanManageType.ExternalStorage)
        {
            return new ExternalStorageManager(IScanManagementProxy.getAsExternalStorage(ProxyObject.createScanManager(ScanManageTypeProxy.ScanManageType_ExternalStorage)));
        }

        return new InternalStorageManager(IScanManagementProxy.getAsInternalStorage(ProxyObject.createScanManager(ScanManageTypeProxy.ScanManageType_InternalStorage)));
    }

    public IScanParameterProxy ProxyObject => _scanParameterProxy;
    /// <summary>
    /// Reading both properties refreshes the cached _frame and _resolution. It can also write a
    /// cloned default frame or resolution into the proxy when none was set.
    /// </summary>
    public void UpdateFromProxy()
    {
        var _ = Frame;
        var __ = Resolution;
    }
}
