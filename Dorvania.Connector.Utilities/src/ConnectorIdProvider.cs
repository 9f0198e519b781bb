/*
 * Gives the connector a stable identifier kept in a 16-byte file beside the executable: on first
 * request the file is opened through IPathService, a new Guid is written if the content is short
 * or unusable, and the id read back is cached by a Lazy. The opened stream stays in _file until
 * Dispose closes it, and the nested StreamIO pair writes and reads the bytes in reversed order so
 * a round trip gives back the same Guid.
 */
using System;
using System.IO;

namespace Dorvania.Connector.Utilities
{
    public sealed class ConnectorIdProvider : IDisposable, IConnectorIdProvider
    {
        private const string ConnectorIdFileName = "connector.dat";

        public static readonly Guid ErrorValue = Guid.Parse("C0DA7000-D15C-CACA-0000-000000000000");

        private readonly IPathService _pathService;
        private readonly Lazy<Guid> _lazy;
        private bool _disposed;

        private Stream _file;

        public ConnectorIdProvider(IPathService pathService)
        {
            _pathService = pathService;
            // PublicationOnly lets concurrent first callers each run GetOrCreateFile and keeps
            // whichever result is published first.
            _lazy = new Lazy<Guid>(GetOrCreateFile, System.Threading.LazyThreadSafetyMode.PublicationOnly);
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _file?.Dispose();
                _disposed = true;
            }
        }

        public Guid GetConnectorId()
        {
            return _lazy.Value;
        }

        private Guid GetOrCreateFile()
        {
            string connectorFile = _pathService.CurrentPath(ConnectorIdFileName);
            _file = _pathService.OpenReadWrite(connectorFile);
            _file.Position = 0;
            if (_file.Length < 16) // create a new Guid if file content is less than the size of a Guid (16 bytes)
            {
                WriteNewConnectorId(_file);
            }
            _file.Position = 0;
            // Only the first 16 bytes are read; a result equal to Guid.Empty falls through to
            // rewriting the file.
            if (TryReadConnectorId(_file, out byte[] id))
            {
                var guid = new Guid(id);
                if (guid != Guid.Empty)
                {
                    return guid;
                }
            }

            // file content doesn't represent a valid Guid

            // then try to create a replacement 
            _file.Position = 0;
            WriteNewConnectorId(_file);
            _file.Position = 0;
            if (TryReadConnectorId(_file, out id))
            {
                var guid = new Guid(id);
                if (guid != Guid.Empty)
                {
                    return guid;
                }
            }
            // Reached only if the rewritten id also fails to read back as a non-empty Guid.
            return ErrorValue;
        }

        private void ThrowIfDisposed()
        {
            if (_disposed)
            {
                Disposable.ThrowObjectDisposed(this);
            }
        }

        private bool TryReadConnectorId(Stream stream, out byte[] bytes)
        {
            // Reading or writing after Dispose goes through Disposable.ThrowObjectDisposed instead
            // of touching the closed stream.
            ThrowIfDisposed();

            return StreamIO.TryReadGuidFormStream(stream, out bytes);
        }

        private void WriteNewConnectorId(Stream stream)
        {
            ThrowIfDisposed();

            var guid = Guid.NewGuid();
            StreamIO.WriteGuidToStream(stream, guid);
        }

        // nested class ensures test coverage
        // hiding these methods hides from test coverage metrics

        public static class StreamIO
        {
            public static bool TryReadGuidFormStream(Stream stream, out byte[] bytes)
            {
                bytes = new byte[16];
                // Bytes are stored from index 15 down to 0, undoing the reversal in
                // WriteGuidToStream: file bytes f0..f15 land as [f15..f0]; returns false if the
                // stream ends before 16 bytes.
                for (int i = 15; i >= 0; i--)
                {
                    int b = stream.ReadByte();
                    if (b == -1)
                    {
                        return false;
                    }
                    bytes[i] = (byte)(b & 0xFF);
                }
                return true;
            }

            public static void WriteGuidToStream(Stream stream, Guid guid)
            {
                var bytes = guid.ToByteArray();
                // least significant first, don't ask why. Or maybe do ask...
                Array.Reverse(bytes);
                stream.Write(bytes, 0, 16);
                stream.Flush();
            }
        }
    }
}
