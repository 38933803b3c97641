using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// Transforms positions between time dependent reference frames, taking the tectonic plate motion into account.
    /// </summary>
    public interface IDatumTransformationTimeDependent : IDatumTransformation
    {
        IReferenceFrameDefinition SourceFrame { get; set; }
        IReferenceFrameDefinition TargetFrame { get; set; }
        TectonicPlate TectonicPlate { get; set; }
        IEnumerable<ReferenceFrame> ListSupportedReferenceFrames();
        bool IsSupported(ReferenceFrame referenceFrame);
        IEnumerable<ReferenceFrameEpoch> ListSupportedReferenceFrameEpochs();
        bool IsSupported(ReferenceFrameEpoch referenceFrameEpoch);
        IEnumerable<TectonicPlateInfo> GetTectonicPlates(Coordinates coordinates);
        IAsyncResult BeginGetTectonicPlates(Coordinates coordinates, AsyncCallback callback, object state);
        IAsyncResult BeginGetTectonicPlates(Coordinates coordinates, AsyncCallback callback);
        IEnumerable<TectonicPlateInfo> EndGetTectonicPlates(IAsyncResult asyncResult);
        bool IsDatumTransformationInitialized();
    }
}
