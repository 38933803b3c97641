using System;

namespace TorvaDor.Interfaces.OptionCode
{
    /// <summary>
    /// Installs option codes that unlock sensor options.
    /// </summary>
    public interface ISsiOptionCode : ISsiInterface
    {
        void InstallOptionCode(string code);

        IAsyncResult BeginInstallOptionCode(string code, AsyncCallback asyncCallback, object state);

        IAsyncResult BeginInstallOptionCode(string code, AsyncCallback asyncCallback);

        void EndInstallOptionCode(IAsyncResult asyncResult);
    }
}
