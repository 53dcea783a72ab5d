using System;

namespace Pelnerix.Spin.Connector.Network
{
    /// <summary>
    /// Raised when the state of a connection changes.
    /// </summary>
    public delegate void ConnectionHandler(ConnectionStatus status);

    /// <summary>
    /// Raised when a connection meets an error (socket error, bad frame, unknown message...).
    /// </summary>
    public delegate void ErrorHandler(Exception ex);

    /// <summary>
    /// Raised when data arrive: raw bytes at the transport and frame layers, decoded messages at the
    /// codec layer.
    /// </summary>
    public delegate void DataReceivedHandler(object data);

    /// <summary>
    /// Raised once written data have been handed to the socket.
    /// </summary>
    public delegate void WriteCompletedHandler(object data);

    /// <summary>
    /// Byte order of a length field.
    /// </summary>
    public enum ByteOrder
    {
        BigEndian,
        LittleEndian
    }
}
