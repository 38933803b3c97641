/*
 * Declares an empty TorvaDorScanner class with only a parameterless constructor and no state.
 */
using TorvaDor.DriverProxy.Scanner.Wrapper;

namespace TorvaDor.DriverProxy.Scanner.Wrapper {
  public class TorvaDorScanner {
    public TorvaDorScanner() {
    }
  }

}
