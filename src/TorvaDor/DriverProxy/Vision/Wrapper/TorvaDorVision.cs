/*
 * Declares an empty class with no members or behavior.
 */
namespace TorvaDor.DriverProxy.Vision.Wrapper {
public class TorvaDorVision {
}

}
