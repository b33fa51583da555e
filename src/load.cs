/*
 * Places seven car transforms at startup from PlayerPrefs, using a default for any axis whose key
 * is absent. Start fills the seven public Position fields axis by axis, then copies each one into
 * its car's localPosition; the keys run car01posX through car07posZ. The car01 keys are the ones
 * save writes every 4.5 seconds, but save falls back to different defaults for them.
 */
using UnityEngine;

public class load : MonoBehaviour
{

	//car position restore
	public  Transform car01prefab;
	public  Transform car02prefab;
	public  Transform car03prefab;
	public  Transform car04prefab;
	public  Transform car05prefab;
	public  Transform car06prefab;
	public  Transform car07prefab;

	/// <summary>
	/// These are public so they show in the Inspector, but Start overwrites every axis, so
	/// Inspector values have no effect.
	/// </summary>
	public  Vector3 PositionCar01;
	public  Vector3 PositionCar02;
	public  Vector3 PositionCar03;
	public  Vector3 PositionCar04;
	public  Vector3 PositionCar05;
	public  Vector3 PositionCar06;
	public  Vector3 PositionCar07;


	/// <summary>
	/// Each axis is looked up on its own. If only car02posX was saved, car02 gets that X with the
	/// default Y of -18.06061 and Z of 2458.608. If this object and save both position the same
	/// car, whichever Start runs last wins, because Unity does not fix the order of Start between
	/// scripts by default.
	/// </summary>
	void Start()
	{

		if (PlayerPrefs.HasKey("car01posX"))
		{
			PositionCar01.x = PlayerPrefs.GetFloat("car01posX");
		}
		else
		{
			PositionCar01.x =  1409.787f;
		}
		if (PlayerPrefs.HasKey("car01posY"))
		{
			PositionCar01.y = PlayerPrefs.GetFloat("car01posY");
		}
		else
		{
			PositionCar01.y =  -17.31045f;
		}
		if (PlayerPrefs.HasKey("car01posZ"))
		{
			PositionCar01.z = PlayerPrefs.GetFloat("car01posZ");
		}
		else
		{
			PositionCar01.z =  936.2417f;
		}
		//2
		if (PlayerPrefs.HasKey("car02posX"))
		{
			PositionCar02.x = PlayerPrefs.GetFloat("car02posX");
		}
		else
		{
			PositionCar02.x =  897.4387f;
		}
		if (PlayerPrefs.HasKey("car02posY"))
		{
			PositionCar02.y = PlayerPrefs.GetFloat("car02posY");
		}
		else
		{
			PositionCar02.y =  -18.06061f;
		}
		if (PlayerPrefs.HasKey("car02posZ"))
		{
			PositionCar02.z = PlayerPrefs.GetFloat("car02posZ");
		}
		else
		{
			PositionCar02.z =  2458.608f;
		}
		//3
		if (PlayerPrefs.HasKey("car03posX"))
		{
			PositionCar03.x = PlayerPrefs.GetFloat("car03posX");
		}
		else
		{
			PositionCar03.x =  1023.802f;
		}
		if (PlayerPrefs.HasKey("car03posY"))
		{
			PositionCar03.y = PlayerPrefs.GetFloat("car03posY");
		}
		else
		{
			PositionCar03.y =  -55.4569f;
		}
		if (PlayerPrefs.HasKey("car03posZ"))
		{
			PositionCar03.z = PlayerPrefs.GetFloat("car03posZ");
		}
		else
		{
			PositionCar03.z =  281.831f;
		}
		//4
		if (PlayerPrefs.HasKey("car04posX"))
		{
			PositionCar04.x = PlayerPrefs.GetFloat("car04posX");
		}
		else
		{
			PositionCar04.x =  1205.388f;
		}
		if (PlayerPrefs.HasKey("car04posY"))
		{
			PositionCar04.y = PlayerPrefs.GetFloat("car04posY");
		}
		else
		{
			PositionCar04.y =  -17.58107f;
		}
		if (PlayerPrefs.HasKey("car04posZ"))
		{
			PositionCar04.z = PlayerPrefs.GetFloat("car04posZ");
		}
		else
		{
			PositionCar04.z =  2713.93f;
		}
		//5
		if (PlayerPrefs.HasKey("car05posX"))
		{
			PositionCar05.x = PlayerPrefs.GetFloat("car05posX");
		}
		else
		{
			// Car05 falls back to (0, 0, 16.2), unlike the world-scale defaults of the other cars.
			PositionCar05.x =  0;
		}
		if (PlayerPrefs.HasKey("car05posY"))
		{
			PositionCar05.y = PlayerPrefs.GetFloat("car05posY");
		}
		else
		{
			PositionCar05.y =  0;
		}
		if (PlayerPrefs.HasKey("car05posZ"))
		{
			PositionCar05.z = PlayerPrefs.GetFloat("car05posZ");
		}
		else
		{
			PositionCar05.z =  16.2f;
		}
		//6
		if (PlayerPrefs.HasKey("car06posX"))
		{
			PositionCar06.x = PlayerPrefs.GetFloat("car06posX");
		}
		else
		{
			PositionCar06.x =  976.7924f;
		}
		if (PlayerPrefs.HasKey("car06posY"))
		{
			PositionCar06.y = PlayerPrefs.GetFloat("car06posY");
		}
		else
		{
			PositionCar06.y =  -17.66222f;
		}
		if (PlayerPrefs.HasKey("car06posZ"))
		{
			PositionCar06.z = PlayerPrefs.GetFloat("car06posZ");
		}
		else
		{
			PositionCar06.z =  1720.538f;
		}
		//7
		if (PlayerPrefs.HasKey("car07posX"))
		{
			PositionCar07.x = PlayerPrefs.GetFloat("car07posX");
		}
		else
		{
			PositionCar07.x =  1252.667f;
		}
		if (PlayerPrefs.HasKey("car07posY"))
		{
			PositionCar07.y = PlayerPrefs.GetFloat("car07posY");
		}
		else
		{
			PositionCar07.y =  -17.66305f;
		}
		if (PlayerPrefs.HasKey("car07posZ"))
		{
			PositionCar07.z = PlayerPrefs.GetFloat("car07posZ");
		}
		else
		{
			PositionCar07.z =  2145.243f;
		}


		//load car
		car01prefab.transform.localPosition = new Vector3(PositionCar01.x, PositionCar01.y, PositionCar01.z);
		// These set localPosition, so the values are relative to each car's parent. An unassigned
		// car field throws and stops the cars after it from being placed.
		car02prefab.transform.localPosition = new Vector3(PositionCar02.x, PositionCar02.y, PositionCar02.z);
		car03prefab.transform.localPosition = new Vector3(PositionCar03.x, PositionCar03.y, PositionCar03.z);
		car04prefab.transform.localPosition = new Vector3(PositionCar04.x, PositionCar04.y, PositionCar04.z);
		car05prefab.transform.localPosition = new Vector3(PositionCar05.x, PositionCar05.y, PositionCar05.z);
		car06prefab.transform.localPosition = new Vector3(PositionCar06.x, PositionCar06.y, PositionCar06.z);
		car07prefab.transform.localPosition = new Vector3(PositionCar07.x, PositionCar07.y, PositionCar07.z);


	}
	/// <summary>
	/// Update does nothing; all the work happens once in Start.
	/// </summary>
	void Update()
	{
	}
}
