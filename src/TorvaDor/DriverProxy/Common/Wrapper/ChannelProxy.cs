namespace TorvaDor.DriverProxy.Common.Wrapper {

/// <summary>
/// A Wi-Fi channel. The values cross the native boundary as ints.
/// </summary>
public enum ChannelProxy {
  C_Automatic = 0,
  C_Automatic24GHzOnly = 1,
  C_Automatic5GHzOnly = 2,
  C_Channel1 = 3,
  C_Channel2 = 4,
  C_Channel3 = 5,
  C_Channel4 = 6,
  C_Channel5 = 7,
  C_Channel6 = 8,
  C_Channel7 = 9,
  C_Channel8 = 10,
  C_Channel9 = 11,
  C_Channel10 = 12,
  C_Channel11 = 13,
  C_Channel36 = 14,
  C_Channel40 = 15,
  C_Channel44 = 16,
  C_Channel48 = 17,
  C_Channel52 = 18,
  C_Channel56 = 19,
  C_Channel60 = 20,
  C_Channel64 = 21,
  C_Channel100 = 22,
  C_Channel104 = 23,
  C_Channel108 = 24,
  C_Channel112 = 25,
  C_Channel116 = 26,
  C_Channel120 = 27,
  C_Channel124 = 28,
  C_Channel128 = 29,
  C_Channel132 = 30,
  C_Channel136 = 31,
  C_Channel140 = 32,
  C_Channel149 = 33,
  C_Channel153 = 34,
  C_Channel157 = 35,
  C_Channel161 = 36,
  C_Channel165 = 37
}

}
