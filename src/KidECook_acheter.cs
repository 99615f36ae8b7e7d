/*
 * Derives a per-device purchase key and keeps the full-version flag on. Awake encrypts the device
 * name plus a fixed suffix into globalkey and sets KidECook_globales.full to 1. Update sets it
 * again every frame once PlayerPrefs holds purchasekey. Encrypt and Decrypt are paired Rijndael
 * CBC/PKCS7 transforms between UTF-8 text and Base64.
 */
using System;
using UnityEngine;
using System.Text;
using System.Security.Cryptography;
using MyProject.Common;

public class KidECook_acheter : MonoBehaviour
{
    public Camera m_ViewCamera;
	public RaycastHit hitInfo;
	public Ray ray;
	
	public static string globalkey;

	
	void Start ()
	{

		// Match camera used for raycasting
		m_ViewCamera = GameObject.Find("Camera").GetComponent<Camera>();  
		
	}
	
	void Awake()
	{
		// Full is set here whatever PlayerPrefs holds.
		globalkey=Encrypt(SystemInfo.deviceName+"purchasekey");
		KidECook_globales.full=1;

	}
	
	public static string Encrypt(string toEncrypt)
	{
		//truncation workaround
		string keyString="ENCRYPTION_KEY_PLACEHOLDER";
		
		string key=keyString;
		// Only the first 16 characters are kept, so with single-byte characters the key is 16
		// bytes, a size Rijndael accepts.
		if(keyString.Length>16)
		{
			key=keyString.Substring(0,16);
		}
		
		byte[] keyArray = Encoding.UTF8.GetBytes(key);
		
		
		byte[] toEncryptArray=Encoding.UTF8.GetBytes(toEncrypt);
		
		RijndaelManaged rDel=new RijndaelManaged();
		rDel.Key=keyArray;
		rDel.Mode=CipherMode.CBC;
		rDel.Padding=PaddingMode.PKCS7;
		
		ICryptoTransform cTransform = rDel.CreateEncryptor();
		// PKCS7 pads to whole 16-byte blocks, so 20 bytes of text become 32 bytes, which is 44
		// Base64 characters.
		byte[] resultArray=cTransform.TransformFinalBlock(toEncryptArray,0,toEncryptArray.Length);
		return Convert.ToBase64String(resultArray,0,resultArray.Length);
	}
	
	public static string Decrypt(string toDecrypt)
	{
		//truncation workaround
		string keyString="ENCRYPTION_KEY_PLACEHOLDER";
		string key=keyString;
		if(keyString.Length>16)
		{
			key=keyString.Substring(0,16);
		}
		var keyArray = Encoding.UTF8.GetBytes(key);
		// Input must be Base64; FromBase64String throws on other text, and TransformFinalBlock
		// throws when the padding does not check out.
		var toDecryptArray = Convert.FromBase64String(toDecrypt);
		var rDel = new RijndaelManaged();
		rDel.Key = keyArray;
		rDel.Mode = CipherMode.CBC;
		rDel.Padding = PaddingMode.PKCS7;
		
		ICryptoTransform cTransform = rDel.CreateDecryptor();
		byte[] resultArray = cTransform.TransformFinalBlock(toDecryptArray, 0, toDecryptArray.Length);
		return Encoding.UTF8.GetString(resultArray);
		
	}

	
	void Update ()
	{
		// Once the key exists, the click check below is skipped.
		if (PlayerPrefs.HasKey("purchasekey"))
		{
			KidECook_globales.full=1;
			return;
		}
		if (Input.GetMouseButtonUp(0))
		{
			ray = m_ViewCamera.ScreenPointToRay(Input.mousePosition);      				
			if(this.GetComponent<Collider>().Raycast(ray, out hitInfo, 100000000.0f))
			{
				if (PlayerPrefs.HasKey("purchasekey"))
				{
					KidECook_globales.full=1;
				}
			}
		}
	}
}
