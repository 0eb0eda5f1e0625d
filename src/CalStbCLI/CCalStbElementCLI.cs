using System;

namespace CalStbCLI
{
    /// <summary>
    /// CalStb.dll Wrapper. Abstract class for CCalStb*CLI
    /// It exists because c++/cli doesn't allow nested classes within ref classes (e.g. CCalPlot.Trace)
    /// So this is a dummy class for wrapping to facilitate nesting as needed for these nested classes.
    /// </summary>
    public abstract class CCalStbElementCLI : IDisposable
    {
        /// <summary>
        /// abstract method used for Nested classes to overload for file IO of their parents extended properties
        /// </summary>
        /// <param name="szKey"></param>
        /// <param name="szIdentifier"></param>
        /// <returns></returns>
        public abstract CCalStbExtPropertyCLI GetExtProperty(string szKey, string szIdentifier);

        public CCalStbElementCLI()
        {
        }

        void DummyDestructor()
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Empty here; derived classes override this to release what they hold. The flag is true
        /// when called through Dispose().
        /// </summary>
        protected virtual void Dispose(bool d)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            // Skips any derived class's finalizer after explicit disposal, so cleanup runs once.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
