using Soltedex.Packet;


namespace Soltedex
{
    /// <summary>
    /// Bazova trieda pre spojenie medzi klientom a serverom.
    /// </summary>
    public abstract class TServerConnection
    {
        /// <summary>
        /// Klientove spojenie so serverom.
        /// </summary>
        /// <param name="packet">Packet, ktori bude odoslany serveru.</param>
        /// <param name="timeout">Max. cas, za ktory musi prist odpoved (v milisekundach, -1 ak nechceme timeout).</param>
        /// <returns>Odpoved od servera.</returns>
        public abstract TPacket Request(TPacket packet, int timeout);
        /// <summary>
        /// Uzatvorenie mozno aj otvorenych spojeni.
        /// </summary>
        public abstract void Close();
    }
}
