/*
 * Tests run the extract_pc_oblador entry point in-process with command-line style arguments. A zip
 * made from a folder with a subfolder must be extracted into the destination with its layout kept,
 * and with too few arguments a message must be printed. A missing zip or destination must raise
 * the matching exception.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using Xunit;

namespace extract_pc_oblador
{
    public class ProgramTestes
    {
        static void Executar(params string[] args)
        {
            // DoNotWrapExceptions lets the program's exceptions reach Assert.Throws as themselves.
            // Wrapping args in object[] passes the whole array as the one string[] parameter.
            Assembly.Load("extract_pc_oblador").EntryPoint.Invoke(null, BindingFlags.DoNotWrapExceptions, null, new object[] { args }, null);
        }
        [Fact]
        public void ExtraiTodasAsEntradas()
        {
            string pasta = Directory.CreateTempSubdirectory().FullName;
            // Creates "origem/sub" in one call, then Parent yields the "origem" path.
            string origem = Directory.CreateDirectory(Path.Combine(pasta, "origem", "sub")).Parent.FullName;
            string destino = Directory.CreateDirectory(Path.Combine(pasta, "destino")).FullName;
            string arquivoZip = Path.Combine(pasta, "teste.zip");
            File.WriteAllText(Path.Combine(origem, "a.txt"), "um");
            File.WriteAllText(Path.Combine(origem, "sub", "b.txt"), "dois");
            ZipFile.CreateFromDirectory(origem, arquivoZip);
            Executar(arquivoZip, destino);
            Assert.Equal("um", File.ReadAllText(Path.Combine(destino, "a.txt")));
            Assert.Equal("dois", File.ReadAllText(Path.Combine(destino, "sub", "b.txt")));
        }
        [Fact]
        public void ErrosVerificados()
        {
            string pasta = Directory.CreateTempSubdirectory().FullName;
            string arquivoZip = Path.Combine(pasta, "vazio.zip");
            ZipFile.CreateFromDirectory(Directory.CreateDirectory(Path.Combine(pasta, "origem")).FullName, arquivoZip);
            StringWriter saida = new StringWriter();
            // Sends console output to the writer so the printed message can be compared.
            Console.SetOut(saida);
            Executar(arquivoZip);
            Assert.Equal("Falta argumentos!", saida.ToString().Trim());
            Assert.Throws<FileNotFoundException>(() => Executar(Path.Combine(pasta, "nada.zip"), pasta));
            Assert.Throws<DirectoryNotFoundException>(() => Executar(arquivoZip, Path.Combine(pasta, "nada")));
        }
    }
}
