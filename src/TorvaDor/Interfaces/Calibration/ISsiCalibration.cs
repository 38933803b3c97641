using System;
using System.Collections.Generic;

namespace TorvaDor.Interfaces.Calibration
{
    /// <summary>
    /// The calibrations a sensor offers, and the one that currently runs.
    /// </summary>
    public interface ISsiCalibration : ISsiInterface
    {
        event EventHandler<CalibrationTypeEventArgs> ActiveCalibrationTypeChanged;

        CalibrationType ActiveCalibrationType { get; set; }

        bool HasCalibration(CalibrationType calibrationType);

        CalibrationContainer GetCalibration(CalibrationType calibrationType);

        TCalibrationContainer GetCalibration<TCalibrationContainer>(CalibrationType<TCalibrationContainer> calibrationType) where TCalibrationContainer : CalibrationContainer;

        IEnumerable<CalibrationType> ListSupportedCalibrationsTypes();
    }
}
