/*
 * Converts between DBF files and DataTable objects in both directions. Reading opens the file and
 * parses the 32-byte header. It then collects 32-byte field descriptors until the 0x0D terminator,
 * builds one typed column per supported field and decodes each fixed-length record into a row.
 * Writing resolves and checks the target path, then lays out descriptors from a list of
 * FieldDescription so that field offsets and the record length are known. It fills the header from
 * them and writes the header, the descriptors and the records in that order. The header's language
 * byte carries the text encoding, mapped by two small helpers, so a file written here can be read
 * back with the same code page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYVETO.MileRio.Attribute;
using System.Runtime.InteropServices;
using System.IO;
using CYVETO.Sys.Data;
using System.Data;



namespace CYVETO.MileRio
{
    /// <summary>
    /// Načítání a ukládání do dbf souboru.
    /// </summary>
    [ServerSideAttribute(ServerMode.Both)]
    class DBF_worker : cBaseForSingl
    {
        #region private struct
        // definice hlavičky souboru
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct DBFHeader
        {
            /// <summary>
            /// Members are in on-disk order. NactiHlavicku and ZapisHlavicku handle them one by one
            /// in this same sequence, 32 bytes in all, so adding, removing or reordering a member
            /// shifts every offset that follows.
            /// </summary>
            public byte version;
            public byte updateYear;
            public byte updateMonth;
            public byte updateDay;
            /// <summary>
            /// Number of records. The reader loops exactly this many times, and the writer sets it
            /// to the DataTable row count.
            /// </summary>
            public Int32 numRecords;
            /// <summary>
            /// Offset of the first record from the start of the file. The reader seeks here, so any
            /// bytes between the descriptor terminator and this offset are skipped.
            /// </summary>
            public Int16 headerLen;
            /// <summary>
            /// Bytes per record including the leading flag byte. The reader takes exactly this many
            /// bytes per record before decoding fields.
            /// </summary>
            public Int16 recordLen;
            public Int16 reserved1;
            public byte incompleteTrans;
            public byte encryptionFlag;
            public Int32 reserved2;
            public Int64 reserved3;
            public byte MDX;
            /// <summary>
            /// Language driver byte, mapped to and from an Encoding by prevedEncodingNaDBFLanguage
            /// and prevedDBFLanguageNaEncoding.
            /// </summary>
            public byte language;
            public Int16 reserved4;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct FieldDescriptor
        {
            /// <summary>
            /// Stored as 11 bytes on disk. It is padded with NUL characters when written and has
            /// NULs trimmed when read, so a name longer than 11 characters is cut on write.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
            public string fieldName;

            /// <summary>
            /// Type letter that drives both column typing and value coding. The reader recognises
            /// 'N', 'C', 'D', 'L' and 'M'; the writer recognises 'C', 'D' and 'N'.
            /// </summary>
            public char fieldType;
            /// <summary>
            /// Offset of the field inside a record, starting at 1 because byte 0 holds the deletion
            /// flag. The reader does not use it and instead consumes fields back to back in
            /// descriptor order.
            /// </summary>
            public Int32 address;

            public byte fieldLen;
            /// <summary>
            /// Filled from FieldDescription.Count on write. For numeric fields this is the same
            /// value ZapisDat uses as the number of decimal places.
            /// </summary>
            public byte count;
            public Int16 reserved1;
            public byte workArea;
            public Int16 reserved2;
            public byte flag;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] reserved3;

            public byte indexFlag;
        }
        #endregion private

        #region konstruktor
        public DBF_worker() : base()
        {
        }
        #endregion konstruktor

        #region public method

        /// <summary>
        /// Funkce vrací DataTabulku ze souboru DBF.
        /// Při Načítání ze souboru je potřeba dát pozor nato, že jsou soubory DBF uloženy v kódování byte. Textové soubory se načítají v kódování utf-8, které způsobují chybné načítání u češtiny.
        /// </summary>
        /// <param name="_fileName">Uložená cesta souboru na serveru.</param>
        /// <param name="vzitKodovaniZHlavicky">Pokud true, kódování bude vzato dle jazyka v hlavičce. Pokud je false, vezme se kódování předané v  parametru _kodovani.</param>
        /// <param name="_kodovani">Pokud není zaškrtnuto vzitKodovaniZHlavicky, tady se předá zvolené kodování. Pokud je vzitKodovaniZHlavicky zaškrtnuto tak je ignorováno.</param>
        /// <param name="nacistISmazaneZaznamy">Pokud true, načtou se i smazané záznamy.</param>
        /// <returns></returns>
        [MethodSinglAttribute]
        public DataTable VratTabulkuZDBF(string _fileName, bool vzitKodovaniZHlavicky, System.Text.Encoding _kodovani, bool nacistISmazaneZaznamy)
        {
            DataTable tabulka = new DataTable();

            // A missing file is reported by a plain Exception before any stream is opened, so the
            // finally block has nothing to close.
            if (!File.Exists(_fileName))
            {
                throw new Exception("Neexistuje soubor pro načtení DBF.");
            }

            BinaryReader bread = null;

            try
            {
                bread = new BinaryReader(System.IO.File.OpenRead(_fileName));
                // The header is read as one block the size of DBFHeader and decoded field by field
                // by NactiHlavicku. This leaves the reader positioned at the first field
                // descriptor.
                byte[] buffer = bread.ReadBytes(Marshal.SizeOf(typeof(DBFHeader)));
                DBFHeader hlavicka = new DBFHeader();
                NactiHlavicku(ref hlavicka, buffer);

                // When the header decides the encoding, the passed _kodovani is replaced. An
                // unknown language byte falls back to code page 1250 in
                // prevedDBFLanguageNaEncoding.
                if (vzitKodovaniZHlavicky)
                {
                    _kodovani = prevedDBFLanguageNaEncoding(hlavicka.language);
                }

                List<FieldDescriptor> list_FieldDescriptor = new List<FieldDescriptor>();

                // Descriptors follow the header with no stored count, so the loop runs until the
                // next character is 13. That is the 0x0D terminator ZapisPopisuZaznamu writes
                // after the last descriptor.
                while (bread.PeekChar() != 13)
                {
                    buffer = bread.ReadBytes(Marshal.SizeOf(typeof(FieldDescriptor)));
                    NactiPopisZaznamu(ref list_FieldDescriptor, buffer);
                }

                DataColumn dc = null;
                FieldDescriptor fd;
                foreach (FieldDescriptor fieldDescriptor in list_FieldDescriptor)
                {
                    fd = fieldDescriptor;
                    dc = null;
                    // Only N, C, D and L fields produce a column, typed decimal, string, DateTime
                    // and bool. M and any other type letter get none, and Columns.Add throws on a
                    // duplicate field name.
                    switch (fd.fieldType)
                    {
                        case 'N':
                            dc = new DataColumn(fd.fieldName, typeof(decimal));
                            break;
                        case 'C':
                            dc = new DataColumn(fd.fieldName, typeof(string));
                            break;
                        case 'D':
                            dc = new DataColumn(fd.fieldName, typeof(DateTime));
                            break;
                        case 'L':
                            dc = new DataColumn(fd.fieldName, typeof(bool));
                            break;
                        case 'M':
                            break;
                    }

                    if (dc != null)
                    {
                        tabulka.Columns.Add(dc);
                    }
                }

                ((FileStream)bread.BaseStream).Seek(hlavicka.headerLen, SeekOrigin.Begin);

                BinaryReader br;
                string v;
                decimal n;
                string y, m, d;
                DataRow row;
                byte deleteFlag;
                bool exportovat;
                // Each record is read whole into a buffer of recordLen bytes and decoded from its
                // own MemoryStream, so field reads stay within that record's bytes.
                for (int i = 0; i <= hlavicka.numRecords - 1; i++)
                {
                    buffer = bread.ReadBytes(hlavicka.recordLen);

                    br = new BinaryReader(new MemoryStream(buffer));
                    deleteFlag = br.ReadByte();
                    exportovat = false;
                    // A first byte of 0x2A marks the record as deleted and sets exportovat. Such
                    // records are added only when nacistISmazaneZaznamy is true; any other flag
                    // byte counts as a live record.
                    if (deleteFlag == 0x2A)
                    {
                        exportovat = true;
                    }

                    if (nacistISmazaneZaznamy || !exportovat)
                    {

                        row = tabulka.NewRow();

                        foreach (FieldDescriptor fieldDescriptor in list_FieldDescriptor)
                        {
                            fd = fieldDescriptor;
                            switch (fd.fieldType)
                            {
                                case 'N':
                                    // Numeric text is decoded as ASCII, stripped of NULs and
                                    // spaces, and has its dot turned into a comma before parsing
                                    // with the current culture. Text that does not parse yields 0
                                    // rather than DBNull, because TryParse sets n to zero on
                                    // failure.
                                    v = System.Text.Encoding.ASCII.GetString(br.ReadBytes(fd.fieldLen)).Trim(new char[] { '\0' });
                                    v = v.Trim().Replace(".", ",");
                                    n = new decimal(0);
                                    decimal.TryParse(v, out n);
                                   
                                    row[fd.fieldName] = n;
                                    break;

                                case 'C':
                                    // Character fields are decoded with the chosen encoding, then
                                    // leading and trailing whitespace and NULs are removed. The
                                    // space padding written by ZapisDat therefore disappears.
                                    row[fd.fieldName] = _kodovani.GetString(br.ReadBytes(fd.fieldLen)).Trim().Trim(new char[] { '\0' });
                                    break;

                                case 'D':
                                    y = System.Text.Encoding.ASCII.GetString(br.ReadBytes(4));
                                    m = System.Text.Encoding.ASCII.GetString(br.ReadBytes(2));
                                    d = System.Text.Encoding.ASCII.GetString(br.ReadBytes(2));

                                    // The date stays DBNull unless the eight characters give a
                                    // year above 1900 and a valid month and day. A blank field
                                    // fails int.Parse and is swallowed by the empty catch; a year
                                    // of 1900 or less is skipped by the if.
                                    row[fd.fieldName]  = DBNull.Value;

                                    try
                                    {
                                        if (int.Parse(y) > 1900)
                                            row[fd.fieldName] = new DateTime(int.Parse(y), int.Parse(m), int.Parse(d));
                                    }
                                    catch {}
                                    
                                    break;

                                case 'L':
                                    // Only the byte 0x59 gives true; every other byte, a blank
                                    // included, gives false.
                                    if (0x59 == br.ReadByte())
                                    {
                                        row[fd.fieldName] = true;
                                    }
                                    else
                                    {
                                        row[fd.fieldName] = false;
                                    }
                                    break;

                                case 'M':
                                    break;
                            }
                        }

                        // The row is added only after every field has been set. An exception other
                        // than the caught date errors propagates before Rows.Add.
                        br.Close();
                        tabulka.Rows.Add(row);
                    }

                }

            }
            catch (Exception e)
            {
                // Exceptions are rethrown unchanged with their original stack trace, and the
                // finally block closes the file reader in both outcomes.
                throw;
            }
            finally
            {
                if (bread != null)
                {
                    bread.Close();
                }
            }

            return tabulka;
        }

        /// <summary>
        /// Metoda pro vytvoření dbf, ze zadaného data table.
        /// </summary>
        /// <param name="_dt_import">data table s daty, která mají být uložena.</param>
        /// <param name="_nazev">název vygenerovaného souboru</param>
        /// <param name="_adresar">adresář relativně k adresáři, který se nemaže.</param>
        /// <param name="_list_FieldDescription">konfigurace sloupečků.</param>
        /// <param name="_kodovani">kodovani vytvořeného dbf souboru</param>
        [MethodSinglAttribute]
        public void VytvorSoubor(DataTable _dt_import, string _nazev, string _adresar, List<FieldDescription> _list_FieldDescription, Encoding _kodovani)
        {
            // Both directories are resolved to absolute form first, so segments such as .. in
            // _adresar or _nazev are collapsed before the containment check.
            string zakladniAdresar = Path.GetFullPath(Path.Combine(Enviroment.GetAppPath(), Enviroment.AdresarKterySeNemaze));
            string cilovyAdresar = Path.GetFullPath(Path.Combine(zakladniAdresar, _adresar));
            string filename = Path.GetFullPath(Path.Combine(cilovyAdresar, _nazev));

            // The target directory may equal the base directory, but the file itself must lie
            // strictly below it. Either failure throws before any directory or file is created.
            if (!JeUvnitrAdresare(cilovyAdresar, zakladniAdresar, true) || !JeUvnitrAdresare(filename, zakladniAdresar, false))
            {
                throw new Exception("Cesta pro uložení DBF leží mimo povolený adresář.");
            }

            // Existence check and creation go through cReadServerFile_Proxy with the path relative
            // to Enviroment.AdresarKterySeNemaze, not with the resolved cilovyAdresar.
            if (!cReadServerFile_Proxy.DirectoryExists(Path.Combine(Enviroment.AdresarKterySeNemaze, _adresar)))
            {
                cReadServerFile_Proxy.DirectoryCreate(Path.Combine(Enviroment.AdresarKterySeNemaze, _adresar));
            }

            FileStream fs = null;

            try
            {
                int numRecords = _dt_import.Rows.Count;

                Int16 address = 1;
                List<FieldDescriptor> _list_FieldDescriptor = new List<FieldDescriptor>();

                DBFHeader dbfHeader = new DBFHeader();
                byte langDriver = prevedEncodingNaDBFLanguage(_kodovani);
                VytvorHlavicku(ref dbfHeader, langDriver);
                // Descriptors must be laid out before the header is completed, because the layout
                // yields address, which ends up as the record length.
                VytvorPopisZaznamu(ref _list_FieldDescriptor, ref address, _list_FieldDescription);

                dbfHeader.numRecords = _dt_import.Rows.Count;
                dbfHeader.recordLen = address;
                // The header length counts one 32-byte header, 32 bytes per descriptor and the
                // 0x0D terminator byte. With 12 fields that is 13 * 32 + 1 = 417, matching exactly
                // what ZapisHlavicku and ZapisPopisuZaznamu write.
                dbfHeader.headerLen = Convert.ToInt16(((_list_FieldDescription.Count + 1) * 32) + 1);

                // FileMode.Create replaces any existing file with the same name.
                fs = new FileStream(filename, System.IO.FileMode.Create);
                ZapisHlavicku(dbfHeader, fs);
                ZapisPopisuZaznamu(_list_FieldDescriptor, fs);
                // Header, descriptors and records must be written in this order, because the
                // reader parses them sequentially.
                ZapisDat(fs, _list_FieldDescription, _dt_import, _kodovani);

                fs.Flush();
                fs.Close();

            }
            catch (Exception e)
            {
                if (fs != null) fs.Close();
                throw;
            }
        }

        #endregion public method

        #region private method
        // ověří, že úplná cesta leží uvnitř základního adresáře
        private static bool JeUvnitrAdresare(string uplnaCesta, string zakladniAdresar, bool povolitShodu)
        {
            // Trailing separators are trimmed on both sides, so a base written with or without a
            // final separator compares equal. Matching ignores case.
            string zaklad = zakladniAdresar.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string cesta = uplnaCesta.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (string.Equals(cesta, zaklad, StringComparison.OrdinalIgnoreCase))
            {
                return povolitShodu;
            }
            // The separator is appended to the base before the prefix test. With base \data, a
            // path \data2\x is rejected while \data\x is accepted; an exact match returns
            // povolitShodu instead.
            return cesta.StartsWith(zaklad + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
        }

        // vygeneruje kolekci popisů polí záznamu
        private List<FieldDescription> createFieldDescriptors()
        {
            // Returns a fixed list of twelve column descriptions of types C, N and D.
            return new List<FieldDescription> {
                                                new FieldDescription("EVID_CIS", "Evid_cis", 'C', 10),
                                                new FieldDescription("NAZEV","Nazev", 'C', 150),
                                                 new FieldDescription("KOD_RA","Kod_ra", 'C', 5),
                                                 new FieldDescription("R","R", 'N', 20,3) ,
                                                 new FieldDescription("DATZAP", "Datzap", 'D', 8),
                                                 new FieldDescription("ICO", "Ico", 'C', 8),
                                                 new FieldDescription("ROD_CIS", "Rod_cis", 'C', 10),
                                                 new FieldDescription("INVESTOR", "Ucastnik", 'C', 150),
                                                 new FieldDescription("ROK", "Rok", 'N', 5),
                                                 new FieldDescription("UZEMI", "Uzemi", 'C', 6),
                                                 new FieldDescription("ALOKACE", "Alokace", 'C', 1),
                                                 new FieldDescription("DATVYP", "Datvyp", 'D', 8)
                                              };
        }

        // přidání hlavičky
        private void VytvorHlavicku(ref DBFHeader hlavicka, byte language)
        {

            // The update date comes from the local clock at write time. Only the last two digits
            // of the year are kept, so updateYear holds a value from 0 to 99.
            DateTime jenDatum = DateTime.Now;
            string sRok = jenDatum.Year.ToString();
            sRok = sRok.Substring(sRok.Length - 2, 2);

            // Counts and lengths are zeroed here; VytvorSoubor fills them in once the field layout
            // is known.
            hlavicka.version = 03;
            hlavicka.updateYear = BitConverter.GetBytes(Int32.Parse(sRok))[0];
            hlavicka.updateMonth = BitConverter.GetBytes(jenDatum.Month)[0];
            hlavicka.updateDay =  BitConverter.GetBytes(jenDatum.Day)[0];
            hlavicka.numRecords = 0;
            hlavicka.headerLen = 00;
            hlavicka.recordLen = 0;
            hlavicka.reserved1 = 0;
            hlavicka.incompleteTrans = 0;
            hlavicka.encryptionFlag = 0;
            hlavicka.reserved2 = 00000000;
            hlavicka.reserved3 = 0x0000000000000000;
            hlavicka.MDX = 0;
            hlavicka.language = language;
            hlavicka.reserved4 = 0x0000;
        }

        // načtení hlavičky souboru
        private void NactiHlavicku(ref DBFHeader hlavicka, byte[] buffer)
        {
            // BinaryReader reads multi-byte values little-endian, and the read order must match
            // the member order of DBFHeader.
            BinaryReader br = new BinaryReader(new MemoryStream(buffer));

            hlavicka.version = br.ReadByte();
            hlavicka.updateYear = br.ReadByte();
            hlavicka.updateMonth = br.ReadByte();
            hlavicka.updateDay = br.ReadByte();
            hlavicka.numRecords = br.ReadInt32();
            hlavicka.headerLen = br.ReadInt16();
            hlavicka.recordLen = br.ReadInt16();
            hlavicka.reserved1 = br.ReadInt16();
            hlavicka.incompleteTrans = br.ReadByte();
            hlavicka.encryptionFlag = br.ReadByte();
            hlavicka.reserved2 = br.ReadInt32();
            hlavicka.reserved3 = br.ReadInt64();
            hlavicka.MDX = br.ReadByte();
            hlavicka.language = br.ReadByte();
            hlavicka.reserved4 = br.ReadInt16();
        }

        // zápis hlavičky souboru
        private void ZapisHlavicku(DBFHeader hlavicka, FileStream writeStream)
        {
            writeStream.WriteByte(hlavicka.version);
            writeStream.WriteByte(hlavicka.updateYear);
            writeStream.WriteByte(hlavicka.updateMonth);
            writeStream.WriteByte(hlavicka.updateDay);
            // Multi-byte fields are written with BitConverter, which follows the host byte order.
            writeStream.Write(BitConverter.GetBytes(hlavicka.numRecords), 0, 4);
            writeStream.Write(BitConverter.GetBytes(hlavicka.headerLen), 0, 2);
            writeStream.Write(BitConverter.GetBytes(hlavicka.recordLen), 0, 2);
            writeStream.Write(BitConverter.GetBytes(hlavicka.reserved1), 0, 2);
            writeStream.WriteByte(hlavicka.incompleteTrans);
            writeStream.WriteByte(hlavicka.encryptionFlag);
            writeStream.Write(BitConverter.GetBytes(hlavicka.reserved2), 0, 4);
            writeStream.Write(BitConverter.GetBytes(hlavicka.reserved3), 0, 8);
            writeStream.WriteByte(hlavicka.MDX);
            writeStream.WriteByte(hlavicka.language);
            writeStream.Write(BitConverter.GetBytes(hlavicka.reserved4), 0, 2);
        }

        // načtení popisu záhlaví
        private void NactiPopisZaznamu(ref List<FieldDescriptor> _list_FieldDescriptor, byte[] buffer)
        {

            FieldDescriptor fieldDescriptor = new FieldDescriptor();
            BinaryReader br = new BinaryReader(new MemoryStream(buffer));

            // Names are read as 11 ASCII bytes with their NUL padding trimmed, the reverse of
            // ZapisPopisuZaznamu.
            fieldDescriptor.fieldName = System.Text.Encoding.ASCII.GetString(br.ReadBytes(11)).Trim(new char[] { '\0' });
            fieldDescriptor.fieldType = br.ReadChar();
            fieldDescriptor.address = br.ReadInt32();
            fieldDescriptor.fieldLen = br.ReadByte();
            fieldDescriptor.count = br.ReadByte();
            fieldDescriptor.reserved1 = br.ReadInt16();
            fieldDescriptor.workArea = br.ReadByte();
            fieldDescriptor.reserved2 = br.ReadInt16();
            fieldDescriptor.flag = br.ReadByte();
            fieldDescriptor.reserved3 = br.ReadBytes(7);
            fieldDescriptor.indexFlag = br.ReadByte();

            // The list is passed by ref but only appended to; each call adds exactly one
            // descriptor.
            _list_FieldDescriptor.Add(fieldDescriptor);

        }

        // metoda pro rozvržení jmen v hlavičce
        private void VytvorPopisZaznamu(ref List<FieldDescriptor> _list_FieldDescriptor, ref Int16 address, List<FieldDescription> _list_FieldDescription)
        {
            // Offsets start at 1 because the first byte of every record holds the deletion flag.
            // After the loop, address equals the full record length: widths 10 and 150 give
            // offsets 1 and 11 and a final address of 161.
            address = 1;
            FieldDescriptor fieldDescriptor;
            foreach (FieldDescription fieldDescription in _list_FieldDescription)
            {
                fieldDescriptor = new FieldDescriptor();
                fieldDescriptor.fieldName = fieldDescription.FieldName;
                fieldDescriptor.fieldType = fieldDescription.FieldType;
                fieldDescriptor.address = address;
                // Only the first byte from BitConverter is kept, which on little-endian hosts is
                // the low byte. Widths and decimal counts therefore have to fit in 0 to 255.
                fieldDescriptor.fieldLen = BitConverter.GetBytes(fieldDescription.FieldLen)[0];
                fieldDescriptor.count = BitConverter.GetBytes(fieldDescription.Count)[0];
                fieldDescriptor.reserved1 = 0x0002;
                fieldDescriptor.workArea = 0;
                fieldDescriptor.reserved2 = 0000000;
                fieldDescriptor.flag = 0;
                byte[] b = new byte[7];
                fieldDescriptor.reserved3 = b;
                fieldDescriptor.indexFlag = 0;

                _list_FieldDescriptor.Add(fieldDescriptor);

                address += fieldDescription.FieldLen;

            }

        }

        // zápis strukturovaného záhlaví do dbf
        private void ZapisPopisuZaznamu(List<FieldDescriptor> _list_FieldDescriptor, FileStream writeStream)
        {
            foreach (FieldDescriptor fieldDescriptor in _list_FieldDescriptor)
            {
                // Each descriptor takes 11+1+4+1+1+2+1+2+1+7+1 = 32 bytes, with the name
                // NUL-padded to 11 bytes and cut to 11 bytes.
                writeStream.Write(System.Text.Encoding.ASCII.GetBytes(fieldDescriptor.fieldName.PadRight(11, (char)0)), 0, 11);
                // GetBytes of a char gives two bytes and only the first is written, which on
                // little-endian hosts is the low byte of the type letter.
                writeStream.Write(BitConverter.GetBytes(fieldDescriptor.fieldType), 0, 1);
                writeStream.Write(BitConverter.GetBytes(fieldDescriptor.address), 0, 4);
                writeStream.WriteByte(fieldDescriptor.fieldLen);
                writeStream.WriteByte(fieldDescriptor.count);
                writeStream.Write(BitConverter.GetBytes(fieldDescriptor.reserved1), 0, 2);
                writeStream.WriteByte(fieldDescriptor.workArea);
                writeStream.Write(BitConverter.GetBytes(fieldDescriptor.reserved2), 0, 2);
                writeStream.WriteByte(fieldDescriptor.flag);
                writeStream.Write(fieldDescriptor.reserved3, 0, 7);
                writeStream.WriteByte(fieldDescriptor.indexFlag);
            }
            // This 0x0D terminator is what the reader's PeekChar loop stops on.
            writeStream.WriteByte(0x0D);
        }


        
        /// <summary>
        /// Writes one fixed-length record per DataRow in table order, with fields in
        /// _list_FieldDescription order and values read from fd.DtColumnName, then the 0x1A marker.
        /// The list must be the same one that produced the header layout, or the offsets and
        /// recordLen will not match the data.
        /// </summary>
        private void ZapisDat(FileStream writerStream, List<FieldDescription> _list_FieldDescription, DataTable dt, Encoding _kodovani)
        {
            byte[] bbufer = null;  //buffer převedený do požadovaného kódování
            string sbufer = ""; //buffer v běžném systému - pomocná mezi ukládáním
            
            String sDesetinne = ""; //pomocná pro desetinnou část čísla
            
            foreach (DataRow row in dt.Rows)
            {
                // Every record starts with a space as its flag byte, so the reader treats it as
                // live rather than deleted (0x2A).
                writerStream.WriteByte(0x20);
                foreach (FieldDescription fd in _list_FieldDescription)
                {
                    
                    switch (fd.FieldType)
                    {
                        case 'C': // text
                            // Values are padded with spaces and cut to exactly FieldLen
                            // characters. DBNull becomes an all-space field because its ToString
                            // is empty.
                            sbufer = row[fd.DtColumnName].ToString().PadRight(fd.FieldLen, ' ').Substring(0, fd.FieldLen);
                            
                            bbufer = _kodovani.GetBytes(sbufer);
                            break;

                        case 'D': // datum s tvaru yyyymmdd
                            DateTime dt_temp;
                            // Any value whose text parses as a date is written as eight digits,
                            // year, month and day. Anything else, DBNull included, becomes
                            // FieldLen spaces, which the reader turns back into DBNull.
                            if (DateTime.TryParse(row[fd.DtColumnName].ToString(), out dt_temp))
                            {
                                sbufer = dt_temp.Year.ToString().PadLeft(4, '0')
                                    + dt_temp.Month.ToString().PadLeft(2, '0')
                                    + dt_temp.Day.ToString().PadLeft(2, '0');
                            }
                            else
                            {
                                sbufer = " ".PadRight(fd.FieldLen, ' ');
                            }
                            bbufer = _kodovani.GetBytes(sbufer);
                            break;
                       

                        case 'N': // číslo
                            decimal d;

                            // The text is parsed only as a test; the number actually written comes
                            // from Convert.ToDecimal.
                            if (decimal.TryParse(row[fd.DtColumnName].ToString(), out d))
                            {
                                
                                d = Convert.ToDecimal(row[fd.DtColumnName]);
                                // Rounding uses Math.Round's default to-even rule and ToString
                                // uses the current culture, so the split below accepts either a
                                // comma or a dot. For example, 12.5 with Count 3 gives 12 and 5
                                // and is written as 12.500; 7 gives 7.000; 12.5 with Count 0
                                // rounds to 12.
                                sbufer = Math.Round(d, fd.Count).ToString();
                                int pozice = sbufer.LastIndexOfAny(new char[] { ',' , '.' });
                                if (pozice > -1)
                                {
                                    sDesetinne = sbufer.Substring(pozice + 1);
                                    sbufer = sbufer.Substring(0, pozice);
                                }
                                else
                                {
                                    sDesetinne = "";
                                }
                                if (fd.Count > 0) sbufer = sbufer + "." + sDesetinne.PadRight(fd.Count, '0');
                            }
                            else
                            {
                                // An unparsable value, DBNull included, becomes a blank that the
                                // padding below widens to the full field width. The reader decodes
                                // that blank as 0.
                                sbufer = " ";
                            }

                            // doplnění na požadovanou délku mezerami zleva
                            sbufer = sbufer.PadLeft(fd.FieldLen, ' ');
                            bbufer = _kodovani.GetBytes(sbufer);

                            break;
                    }

                    // An over-long value throws only when Sys.Data.Utils.JsemNaProseku returns
                    // true. Otherwise the Write below keeps just the first FieldLen bytes, so a
                    // number wider than its field loses its rightmost characters.
                    if (Sys.Data.Utils.JsemNaProseku())
                    {
                        if (!string.IsNullOrEmpty(sbufer) && sbufer.Length > fd.FieldLen)
                        {
                            throw new Exception(string.Format("Předaná hodnota ({0} = {1}) k uložení do dbf je delší, než rozměr buňky ({2}).", 
                                                            fd.FieldName,
                                                            sbufer, 
                                                            fd.FieldLen));
                        }
                    }

                    // Writing at most FieldLen bytes keeps each field from running into the next
                    // one's offset.
                    writerStream.Write(bbufer, 0, Math.Min(bbufer.Length, fd.FieldLen));
                }
            }
            writerStream.WriteByte(0x1A); // end of file;
        }

        // převod encoding na dbf language driver
        private byte prevedEncodingNaDBFLanguage(Encoding kodovani)
        {
            //The language driver ID locates for the language driver used 
            //to code/decode text within the table.
            // 0x64 – 852 (DOS)
            // 0xC8 – 1250 (Windows)
            byte lang = 0;
            // Only code pages 852 and 1250 have a language byte. Any other encoding yields 0,
            // which prevedDBFLanguageNaEncoding reads back as 1250.
            if (kodovani == System.Text.Encoding.GetEncoding(852))
            {
                lang = 0x64;
            }
            if (kodovani == System.Text.Encoding.GetEncoding(1250))
            {
                lang = 0xC8;
            }
            return lang;
        }

        // převod ID jazykového driveru na encoding
        private Encoding prevedDBFLanguageNaEncoding(byte dbfLanguage)
        {
            // Code page 1250 is the default, so any language byte other than 0x64 and 0xC8 is read
            // as 1250.
            Encoding enc = System.Text.Encoding.GetEncoding(1250);
            switch (dbfLanguage)
            {
                case 0x64:
                    enc = System.Text.Encoding.GetEncoding(852);
                    break;

                case 0xC8:
                    enc = System.Text.Encoding.GetEncoding(1250);
                    break;
            }

            return enc;
        }
        #endregion

    }
}
