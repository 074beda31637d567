/*
 * Streams a blob column between one database row and a file through SQLite's incremental blob
 * functions, called directly in System.Data.SQLite.DLL on a raw connection handle. Reading opens
 * the blob read-only and copies it into a newly created file in 4096-byte chunks. Writing first
 * runs an UPDATE that sets the column to a zero-filled blob of the file's size. It then opens that
 * blob read-write and overwrites it chunk by chunk, because a blob handle cannot change a blob's
 * length. Any positive SQLite result code raises an Exception that carries the code.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;

namespace ralroto.Utility
{
    public class SQLiteBlob
    {
        private const string SQLITE_DLL = "System.Data.SQLite.DLL";

            [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
            public extern static int sqlite3_bind_int64(IntPtr stmt, int prmIndex, long value);

            [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
            public extern static int sqlite3_bind_zeroblob(IntPtr stmt, int prmIndex, int size);

            [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
            public extern static int sqlite3_blob_bytes(IntPtr blobHandle);

            [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
            public extern static int sqlite3_blob_close(IntPtr blobHandle);

            /// <summary>
            /// Despite the parameter name, the first argument is the database connection handle.
            /// Flags 0 opens the blob read-only and any non-zero value opens it read-write; zDb
            /// names the attached database, such as main.
            /// </summary>
            [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
            public extern static int sqlite3_blob_open(IntPtr stmt, string zDb,
            string zTable, string zColumn, long iRow, int flags, ref IntPtr blobHandle);

            [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
            public extern static int sqlite3_blob_read(IntPtr blobHandle,
            [Out()] byte[] data, int len, int offset);

            [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
            public extern static int sqlite3_blob_write(IntPtr blobHandle, [In()] byte[] data,
            int len, int offset);

            [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
            public extern static int sqlite3_close(IntPtr ppDb);

            [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
            public extern static int sqlite3_finalize(IntPtr stmt);

            [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
            public extern static int sqlite3_open(string filename, ref IntPtr ppDb);

            [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
            public extern static int sqlite3_prepare_v2(IntPtr ppDb, string sql, int maxLen,
            ref IntPtr stmt, ref IntPtr pzTail);

            [DllImport(SQLITE_DLL, CallingConvention = CallingConvention.Cdecl)]
            public extern static int sqlite3_step(IntPtr stmt);

            /// <summary>
            /// Wraps the name in double quotes and doubles any embedded quote, so my"tab becomes
            /// "my""tab"; null is treated as an empty name.
            /// </summary>
            private static string QuoteIdentifier(string name)
            {
                return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
            }

            public static void ReadBlobToFile(IntPtr conn, string dbName, string tableName,
            string columnName, long rowId, string fpath)
            {
                IntPtr handle = IntPtr.Zero;
                int rc = sqlite3_blob_open(conn, dbName, tableName, columnName, rowId, 0, ref handle);

                // SQLite returns 0 on success and positive codes on failure, so only rc > 0 counts
                // as an error.
                if (rc > 0) throw new Exception("failed to open blob handle: " + rc);
                int blobSize = sqlite3_blob_bytes(handle);

                if (File.Exists(fpath)) File.Delete(fpath);
                using (FileStream fs = File.Create(fpath, 4096))
                {
                    // Presizing the file to the blob length reserves the space before the chunked
                    // writes fill it.
                    fs.SetLength(blobSize);
                    int offset = 0;
                    byte[] buffer = new byte[4096];

                    while (blobSize > 0)
                    {
                        // Example: a 10000-byte blob is read as 4096, 4096 and 1808 bytes at
                        // offsets 0, 4096 and 8192.
                        int bytes = blobSize > 4096 ? 4096 : blobSize;
                        rc = sqlite3_blob_read(handle, buffer, bytes, offset);
                        if (rc > 0) throw new Exception("failed to read from blob handle: " + rc);

                        fs.Write(buffer, 0, bytes);
                        offset += bytes;
                        blobSize -= bytes;
                    }
                    fs.Flush();
                }
                sqlite3_blob_close(handle);
            }

            public static void WriteBlobFromFile(IntPtr conn, string dbName, string tableName,
            string columnName, long rowid, string fpath)
            {
                int rc;
                using (FileStream fs = File.Open(fpath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    long fileSize = fs.Length;
                    IntPtr stmtHandle = IntPtr.Zero;
                    IntPtr tail = IntPtr.Zero;

                    // Table and column are quoted because they are spliced into the SQL text,
                    // while the blob functions take the plain names. A maxLen of -1 makes SQLite
                    // read the SQL up to its terminating NUL.
                    rc = sqlite3_prepare_v2(conn, "UPDATE " + QuoteIdentifier(tableName) + " SET " + QuoteIdentifier(columnName) +
                    " = @blob WHERE RowID = @rowid", -1, ref stmtHandle, ref tail);
                    if (rc > 0) throw new Exception("failed to prepare sql zeroblob statement: " + rc);

                    // Parameter 1 is @blob and 2 is @rowid, numbered by their order in the
                    // statement. The zeroblob gives the column its final size, so the later writes
                    // fit, since they cannot grow a blob.
                    rc = sqlite3_bind_zeroblob(stmtHandle, 1, (int)fileSize);
                    if (rc > 0) throw new Exception("failed to bind zero-blob: " + rc);

                    rc = sqlite3_bind_int64(stmtHandle, 2, rowid);
                    if (rc > 0) throw new Exception("failed to bind rowid: " + rc);

                    rc = sqlite3_step(stmtHandle);
                    // sqlite3_step reports 100 for a row and 101 for done, so only codes 1 to 99
                    // are treated as errors here.
                    if (rc > 0 && rc < 100) throw new Exception("failed to execute zeroblob command: " + rc);

                    rc = sqlite3_finalize(stmtHandle);
                    if (rc > 0) throw new Exception("failed to finalize zeroblob command: " + rc);

                    IntPtr blobHandle = IntPtr.Zero;
                    rc = sqlite3_blob_open(conn, dbName, tableName, columnName, rowid, 1, ref blobHandle);
                    if (rc > 0) throw new Exception("failed to open blob handle: " + rc);

                    byte[] buffer = new byte[4096];
                    int offset = 0;
                    int readSize;
                    while (offset < fileSize)
                    {
                        // Each pass asks for min(remaining, 4096) bytes, and offset advances by
                        // the count that fs.Read actually returned.
                        readSize = (int)(fileSize - offset);
                        if (readSize > 4096) readSize = 4096;
                        int bytes = fs.Read(buffer, 0, readSize);

                        rc = sqlite3_blob_write(blobHandle, buffer, bytes, offset);
                        if (rc > 0) throw new Exception("failed to write blob value: " + rc);

                        offset += bytes;
                    }

                    rc = sqlite3_blob_close(blobHandle);
                    if (rc > 0) throw new Exception("failed to close blob handle: " + rc);
                }
            }
        }

}
