/*
 * Restores money, crystals, car01's fuel and car01's position from PlayerPrefs on Start, then
 * starts a coroutine that writes them back every 4.5 seconds. Saving is skipped while the
 * menugarage component reports garage as true. The position keys are the same ones load reads.
 */
using UnityEngine;
using System.Collections;

public class save : MonoBehaviour
{
	public Transform car01;
	public GameObject menugarage;

	Vector3 PosCar01;

	float moneysave;
	float briliantsave;
	int random_reclam;

	void Start()
	{
		if (PlayerPrefs.HasKey("coins"))
		{
			money.money1 = PlayerPrefs.GetFloat("coins");
		}
		else
		{
			money.money1 = 1000;
		}
        if (PlayerPrefs.HasKey("briliant"))
        {
            money.crystal1 = PlayerPrefs.GetFloat("briliant");
        }
        else
        {
            money.crystal1 = 0;
        }
        //benzin
        if (PlayerPrefs.HasKey("car01_benzin"))
		{
			car01.GetComponent<CarControllerV2>().Benzin = PlayerPrefs.GetFloat("car01_benzin");
		}
		else
		{
			car01.GetComponent<CarControllerV2>().Benzin = 100;
		}
		// A tank at 1 or less gets 10 added, so a saved 0.5 starts as 10.5.
		if (car01.GetComponent<CarControllerV2>().Benzin <= 1)
		{
			car01.GetComponent<CarControllerV2>().Benzin += 10;
		}
		//загрузка 1 авто
		if (PlayerPrefs.HasKey("car01posX"))
		{
			PosCar01.x = PlayerPrefs.GetFloat("car01posX");
		}
		else
		{
			PosCar01.x = 581.5128f;
		}
		if (PlayerPrefs.HasKey("car01posY"))
		{
			PosCar01.y = PlayerPrefs.GetFloat("car01posY");
		}
		else
		{
			PosCar01.y = -17;
		}
		if (PlayerPrefs.HasKey("car01posZ"))
		{
			PosCar01.z = PlayerPrefs.GetFloat("car01posZ");
		}
		else
		{
			PosCar01.z = 1817.487f;
			// The default heading is applied only when no Z is saved.
			car01.transform.localEulerAngles = new Vector3(0f, -112f, 0f);
		}
		// A saved height at or below -20 is replaced with -13 while X and Z are kept; for example,
		// (600, -40, 1800) loads as (600, -13, 1800).
		if (PosCar01.y > -20)
		{
			car01.transform.localPosition = new Vector3(PosCar01.x, PosCar01.y, PosCar01.z);
		}
		else
		{
			car01.transform.localPosition = new Vector3(PosCar01.x, -13, PosCar01.z);
		}

		StartCoroutine("Save");

    }




	IEnumerator Save()
	{
		while(true)
		{
			yield return new WaitForSeconds(4.5f);
			// Nothing is written on a tick where garage is true; the loop keeps running and tries
			// again 4.5 seconds later.
			if (menugarage.GetComponent<menugarage>().garage == false)
			{
				PosCar01 = car01.transform.localPosition;
				moneysave = money.money1;
				briliantsave = money.crystal1;
				PlayerPrefs.SetFloat("coins", moneysave);
				PlayerPrefs.SetFloat("briliant", briliantsave);
				PlayerPrefs.SetFloat("car01_benzin", car01.GetComponent<CarControllerV2>().Benzin);
				PlayerPrefs.SetFloat("car01posX", PosCar01.x);
				PlayerPrefs.SetFloat("car01posY", PosCar01.y);
				PlayerPrefs.SetFloat("car01posZ", PosCar01.z);


				// Save flushes the values to disk so they survive the app being killed.
				PlayerPrefs.Save();

				Debug.Log("Save_stats");
			}

		}
	}

}
