/*
 * Four ordered stages valued 0 through 3, from Alpha to Delta.
 */
namespace AsyncCore {
internal enum Stage {
    Alpha = 0,
    Beta,
    Gamma,
    Delta
}
}
