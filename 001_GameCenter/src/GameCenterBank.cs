/*
 * Keeps one GameCenterBank: the first Awake stores itself as Instance and survives scene loads,
 * and each later copy destroys its own GameObject.
 */
using UnityEngine;

using Common;

public class GameCenterBank : MonoBehaviour
{
	private static GameCenterBank    instance;

	public static GameCenterBank Instance
	{
		get
		{
			return instance;
		}
	}

	private void Awake()
	{
		if(instance == null)
		{
			instance = this;
            InitStateControlClasses();            
			DontDestroyOnLoad(gameObject);

		}
		else
		{
			Destroy(gameObject);
		}
	}

	private void InitStateControlClasses()
	{
	}
}
