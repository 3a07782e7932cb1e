/*
 * Invokes each delegate in an invocation list in order through DynamicInvoke, and does nothing
 * when the delegate is null.
 */
using System;
using UnityEngine;

namespace SylaRel
{
	public class EventHelper
	{
		public static void Fire(Delegate del,params object[] args)
		{
			if(del ==null)
				return;
			Delegate[] arr = del.GetInvocationList();
			foreach(Delegate d in arr)
			{
				try{
					d.DynamicInvoke(args);
				}catch(Exception e)
				{
					throw e;
				}
			}
		}
	}
}
