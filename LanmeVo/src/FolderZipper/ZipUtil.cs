/*
 * Packs a folder tree into one zip archive and unpacks an archive into a folder. ZipFiles gets
 * every path from the recursive GenerateFileList and names each entry by its path relative to the
 * folder's parent, so the folder's own name leads every entry. It writes the entries at the
 * highest compression level, encrypted when a password is given. UnZipFiles reads the entries back
 * in order and writes each file under the output folder, skipping .ini files and entries that
 * would land outside that folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Collections;

namespace FolderZipper{
	public static class ZipUtil {
		public static void ZipFiles(string inputFolderPath, string outputPathAndFile, string password) {
			ArrayList ar = GenerateFileList(inputFolderPath);
			// The parent path plus one separator is cut from each path: root\source\a.txt becomes
			// source\a.txt, which later unzips to copy\source\a.txt.
			int TrimLength = (Directory.GetParent(inputFolderPath).ToString()).Length;
			TrimLength++;
			FileStream ostream;
			byte[] obuffer;
			// A file name alone is put in the input folder, a full path is kept.
			string outPath = Path.Combine(inputFolderPath, outputPathAndFile);
			using(ZipOutputStream oZipStream = new ZipOutputStream(File.Create(outPath))) {
				if(password != null && password != String.Empty) {
					oZipStream.Password = password;
				}
				oZipStream.SetLevel(9);
				foreach(string Fil in ar) {
					ZipEntry oZipEntry = new ZipEntry(Fil.Remove(0, TrimLength));
					oZipStream.PutNextEntry(oZipEntry);
					// An empty folder is listed with a trailing slash, so it gets an entry but no
					// data.
					if(!Fil.EndsWith(@"/")) {
						using(ostream = File.OpenRead(Fil)) {
							obuffer = new byte[ostream.Length];
							ostream.Read(obuffer, 0, obuffer.Length);
							oZipStream.Write(obuffer, 0, obuffer.Length);
						}
					}
				}
				oZipStream.Finish();
			}
		}

		private static ArrayList GenerateFileList(string Dir) {
			ArrayList fils = new ArrayList();
			bool Empty = true;
			foreach(string file in Directory.GetFiles(Dir)) // add each file in directory
			{
				fils.Add(file);
				Empty = false;
			}

			if(Empty) {
				if(Directory.GetDirectories(Dir).Length == 0) // if directory is completely empty, add it
				{
					// A folder is listed by itself only when it has neither files nor subfolders;
					// any other folder is implied by its files' entries.
					fils.Add(Dir + @"/");
				}
			}

            foreach(string dirs in Directory.GetDirectories(Dir)) // recursive
			{
				foreach(object obj in GenerateFileList(dirs)) {
					fils.Add(obj);
				}
			}
			return fils; // return file list
		}
		public static void UnZipFiles(string zipPathAndFile, string outputFolder, string password, bool deleteZipFile) {
			using(ZipInputStream s = new ZipInputStream(File.OpenRead(zipPathAndFile))) {
				if(password != null && password != String.Empty) {
					s.Password = password;
				}
				ZipEntry theEntry;
				while((theEntry = s.GetNextEntry()) != null) {
					string directoryName = outputFolder;
					string fileName = Path.GetFileName(theEntry.Name);
					if(directoryName != "") {
						Directory.CreateDirectory(directoryName);
					}
					if(fileName != String.Empty && !theEntry.Name.EndsWith(".ini")) {
						string fullPath = directoryName + "\\" + theEntry.Name;
						// A space right after a separator is dropped, so out\ a.txt becomes
						// out\a.txt.
						fullPath = fullPath.Replace("\\ ", "\\");
						if(Path.IsPathRooted(theEntry.Name)) continue;
						string basePath = Path.GetFullPath(directoryName + "\\");
						// Rooted names, and names such as ..\x whose full path falls outside the
						// output folder, are skipped.
						if(!Path.GetFullPath(fullPath).StartsWith(basePath, StringComparison.OrdinalIgnoreCase)) continue;
						string fullDirPath = Path.GetDirectoryName(fullPath);
						if(Directory.Exists(fullDirPath) == false) Directory.CreateDirectory(fullDirPath);
						using(FileStream streamWriter = File.Create(fullPath)) {
							int size = 2048;
							byte[] data = new byte[2048];
							while(true) {
								size = s.Read(data, 0, data.Length);
								if(size > 0) {
									streamWriter.Write(data, 0, size);
								} else {
									break;
								}
							}
						}
					}
				}
			}
			// The delete comes after the using block, once the input stream is closed.
			if(deleteZipFile) File.Delete(zipPathAndFile);
		}

       
    }

}
