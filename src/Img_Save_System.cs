/*
 * Writes an image byte array to disk and reads it back, with a flag choosing between the app's
 * persistent data folder and the fixed /mnt/sdcard/ directory. Saving to the persistent folder
 * always uses a file named face and records its byte count in PlayerPrefs under img_byte_length,
 * while loading accepts any name relative to that folder.
 */
using System;
using System.IO;

public class Img_Save_System
{

	public void save_img_to_memory(byte[] img, string filename, bool is_sdcard) {

		//userpath
		if (!is_sdcard) {
			// An existing face file is removed before it is recreated, though FileMode.Create
			// below would also truncate it.
			if(File.Exists(UnityEngine.Application.persistentDataPath +  "/face")){
				File.Delete(UnityEngine.Application.persistentDataPath +  "/face");
			}
			UnityEngine.PlayerPrefs.SetInt("img_byte_length",img.Length);
			using (FileStream stream = new FileStream (UnityEngine.Application.persistentDataPath +  "/face", FileMode.Create)) {
				BinaryWriter bw = new BinaryWriter (stream);
				for (int i = 0; i < img.Length; i++ ) {
					bw.Write (img [i]);
				}
				bw.Close();
				stream.Close ();
			}
		
		} else {
		//sdcard
			try {
				using (FileStream stream = new FileStream ("/mnt/sdcard/" + filename, FileMode.Create)) {
					BinaryWriter bw = new BinaryWriter (stream);
					for (int i = 0; i < img.Length; i++) {
						bw.Write (img [i]);
					}
					bw.Close ();
					stream.Close ();
				}
			} catch (Exception ex) {
				// A failed write to the card is logged and then rethrown, so the caller still
				// receives the exception.
				UnityEngine.MonoBehaviour.print (ex + " Writing Error for sdcard!!");
				throw;
			}
		}
	}
	
	public byte[] load_memory_to_img(string img_name, bool is_sdcard){
		FileStream stream;
		if (!is_sdcard) {
			stream = new FileStream (UnityEngine.Application.persistentDataPath +"/" + img_name, FileMode.Open, FileAccess.Read);
		} else {
			stream = new FileStream ("/mnt/sdcard/" + img_name, FileMode.Open, FileAccess.Read);
		}
		// The buffer is sized from the file length and filled one byte at a time, so an empty file
		// yields a zero-length array.
		byte[] img_b = new byte[stream.Length];
		BinaryReader br= new BinaryReader(stream);
		for (int i=0;i < stream.Length;i++){
			img_b[i] = br.ReadByte ();
		}
		br.Close ();
		stream.Close ();
		
		return img_b;
		
	}
}
