/*
 * Spinning pickup that rolls on Start whether it exists and which model it shows. It then pays
 * into money's statics when a collider tagged car01 to car04 enters its trigger. A coin adds 40 to
 * 89 money and a crystal adds one crystal, and the pickup is then destroyed.
 */
using UnityEngine;

public class moneta : MonoBehaviour {

	public GameObject monetamodel;
	public GameObject crystalmodel;
	public float random_chance;
	float rotate_y;
	bool crystal_change;
	bool money_change;

	void Start () {



		crystalmodel.active = false;
		monetamodel.active = false;
		// The integer Range excludes 99, so rolls run from 1 to 98. Rolls 1–30 (30 of 98) remove
		// the pickup, 31–97 show a coin, and 98 alone shows a crystal.
		random_chance = Random.Range(1, 99);

		if(random_chance <= 30)
		{
			Destroy(gameObject);
		}


		if (random_chance >= 98)
		{
			crystalmodel.active = true;
			crystal_change = true;
		}

		if (random_chance >= 31 & random_chance <= 97)
		{
			monetamodel.active = true;
			money_change = true;
		}


	}

	void Update()
	{

		rotate_y += 50.0f * Time.deltaTime;
		transform.rotation = Quaternion.Euler(0, rotate_y, 0);
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("car01"))
		{

			if (money_change)
			{
				money.money1 += Random.Range(40, 90);
			}
			if (crystal_change)
			{
				money.crystal1 += 1;
			}
			Destroy(gameObject);

		}
		if (other.CompareTag("car02"))
		{
		
			if (money_change)
			{
				money.money1 += Random.Range(40, 90);
			}
			if (crystal_change)
			{
				money.crystal1 += 1;
			}
			Destroy(gameObject);
		}
		if (other.CompareTag("car03"))
		{

			if (money_change)
			{
				money.money1 += Random.Range(40, 90);
			}
			if (crystal_change)
			{
				money.crystal1 += 1;
			}
			Destroy(gameObject);

		}
		if (other.CompareTag("car04"))
		{
		
			if (money_change)
			{
				money.money1 += Random.Range(40, 90);
			}
			if (crystal_change)
			{
				money.crystal1 += 1;
			}
			Destroy(gameObject);

		}


	}
}
