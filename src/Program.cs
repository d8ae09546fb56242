/*
 * Extracts every entry of a zip archive (first argument) into an existing directory (second
 * argument) using DotNetZip.
 */
using Ionic.Zip;
using System.IO;

namespace extract_pc_oblador
{
    class Program
    {
        static void Main(string[] args)
        {
            // At least two arguments are needed; extras are ignored, and fewer only prints a
            // message.
            if (args.Length > 1)
            {
                ExtrairArquivoZip(args[0], args[1]);
                return;
            }
            System.Console.WriteLine("Falta argumentos!");
            
        }
        public static void ExtrairArquivoZip(string localizacaoArquivoZip,string destino)
        {
            // The archive is checked before opening, but the destination only afterwards, so a
            // missing directory throws after the archive is opened and disposed.
            if (File.Exists(localizacaoArquivoZip))
            {
                using (ZipFile zipFile = new ZipFile(localizacaoArquivoZip))
                {
                    if (Directory.Exists(destino))
                    {
                        try
                        {
                            zipFile.ExtractAll(destino);
                        }
                        catch
                        {
                            throw;
                        }
                        // Returning here keeps a successful extraction from reaching the
                        // exceptions below.
                        return;
                    }
                    throw new DirectoryNotFoundException("O arquivo destino não foi localizado");               
                }
            }
            throw new FileNotFoundException("O Arquivo Zip não foi localizado");
        }
    }
}
