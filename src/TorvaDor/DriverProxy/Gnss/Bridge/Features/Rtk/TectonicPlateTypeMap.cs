using TorvaDor.DriverCommon;
using TorvaDor.DriverProxy.Gnss.Wrapper;
using TorvaDor.Interfaces.Gnss.Rtk;

namespace TorvaDor.DriverProxy.Gnss.Bridge.Features.Rtk
{
    /// <summary>
    /// Pairs each tectonic plate with the driver's value of the same name.
    /// </summary>
    internal class TectonicPlateTypeMap : MappingTable<TectonicPlateTypeMap, TectonicPlate, TectonicPlateProxy>
    {
        protected override void Fill()
        {
            Add(TectonicPlate.Undefined, TectonicPlateProxy.Undefined);
            Add(TectonicPlate.TPAmur, TectonicPlateProxy.TPAmur);
            Add(TectonicPlate.TPEurasia, TectonicPlateProxy.TPEurasia);
            Add(TectonicPlate.TPSandwich, TectonicPlateProxy.TPSandwich);
            Add(TectonicPlate.TPAntarctica, TectonicPlateProxy.TPAntarctica);
            Add(TectonicPlate.TPShetland, TectonicPlateProxy.TPShetland);
            Add(TectonicPlate.TPArabia, TectonicPlateProxy.TPArabia);
            Add(TectonicPlate.TPWoodlark, TectonicPlateProxy.TPWoodlark);
            Add(TectonicPlate.TPAustralia, TectonicPlateProxy.TPAustralia);
            Add(TectonicPlate.TPTonga, TectonicPlateProxy.TPTonga);
            Add(TectonicPlate.TPNiuafoou, TectonicPlateProxy.TPNiuafoou);
            Add(TectonicPlate.TPMaoke, TectonicPlateProxy.TPMaoke);
            Add(TectonicPlate.TPKermadec, TectonicPlateProxy.TPKermadec);
            Add(TectonicPlate.TPFutuna, TectonicPlateProxy.TPFutuna);
            Add(TectonicPlate.TPPanama, TectonicPlateProxy.TPPanama);
            Add(TectonicPlate.TPCaribbean, TectonicPlateProxy.TPCaribbean);
            Add(TectonicPlate.TPCocos, TectonicPlateProxy.TPCocos);
            Add(TectonicPlate.TPTimor, TectonicPlateProxy.TPTimor);
            Add(TectonicPlate.TPSunda, TectonicPlateProxy.TPSunda);
            Add(TectonicPlate.TPOkinawa, TectonicPlateProxy.TPOkinawa);
            Add(TectonicPlate.TPMoluccaSea, TectonicPlateProxy.TPMoluccaSea);
            Add(TectonicPlate.TPBurma, TectonicPlateProxy.TPBurma);
            Add(TectonicPlate.TPBandaSea, TectonicPlateProxy.TPBandaSea);
            Add(TectonicPlate.TPAnatolia, TectonicPlateProxy.TPAnatolia);
            Add(TectonicPlate.TPAegeanSea, TectonicPlateProxy.TPAegeanSea);
            Add(TectonicPlate.TPIndia, TectonicPlateProxy.TPIndia);
            Add(TectonicPlate.TPJuanDeFuca, TectonicPlateProxy.TPJuanDeFuca);
            Add(TectonicPlate.TPNazca, TectonicPlateProxy.TPNazca);
            Add(TectonicPlate.TPNorthAmerica, TectonicPlateProxy.TPNorthAmerica);
            Add(TectonicPlate.TPNubia, TectonicPlateProxy.TPNubia);
            Add(TectonicPlate.TPOkhotsk, TectonicPlateProxy.TPOkhotsk);
            Add(TectonicPlate.TPSolomonSea, TectonicPlateProxy.TPSolomonSea);
            Add(TectonicPlate.TPPacific, TectonicPlateProxy.TPPacific);
            Add(TectonicPlate.TPNewHebrides, TectonicPlateProxy.TPNewHebrides);
            Add(TectonicPlate.TPNorthBismarck, TectonicPlateProxy.TPNorthBismarck);
            Add(TectonicPlate.TPManus, TectonicPlateProxy.TPManus);
            Add(TectonicPlate.TPJuanFernandez, TectonicPlateProxy.TPJuanFernandez);
            Add(TectonicPlate.TPGalapagos, TectonicPlateProxy.TPGalapagos);
            Add(TectonicPlate.TPEaster, TectonicPlateProxy.TPEaster);
            Add(TectonicPlate.TPConwayReef, TectonicPlateProxy.TPConwayReef);
            Add(TectonicPlate.TPCaroline, TectonicPlateProxy.TPCaroline);
            Add(TectonicPlate.TPBalmoralReef, TectonicPlateProxy.TPBalmoralReef);
            Add(TectonicPlate.TPBirdsHead, TectonicPlateProxy.TPBirdsHead);
            Add(TectonicPlate.TPMariana, TectonicPlateProxy.TPMariana);
            Add(TectonicPlate.TPPhilippineSea, TectonicPlateProxy.TPPhilippineSea);
            Add(TectonicPlate.TPRivera, TectonicPlateProxy.TPRivera);
            Add(TectonicPlate.TPScotia, TectonicPlateProxy.TPScotia);
            Add(TectonicPlate.TPSomalia, TectonicPlateProxy.TPSomalia);
            Add(TectonicPlate.TPNorthAndes, TectonicPlateProxy.TPNorthAndes);
            Add(TectonicPlate.TPSouthAmerica, TectonicPlateProxy.TPSouthAmerica);
            Add(TectonicPlate.TPAltiplano, TectonicPlateProxy.TPAltiplano);
            Add(TectonicPlate.TPSouthBismarck, TectonicPlateProxy.TPSouthBismarck);
            Add(TectonicPlate.TPYangtze, TectonicPlateProxy.TPYangtze);
            Add(TectonicPlate.TPCapricorn, TectonicPlateProxy.TPCapricorn);
            Add(TectonicPlate.TPLwandle, TectonicPlateProxy.TPLwandle);
            Add(TectonicPlate.TPMacquarie, TectonicPlateProxy.TPMacquarie);
            Add(TectonicPlate.TPSur, TectonicPlateProxy.TPSur);
        }
    }
}
