/*
 * Attribute, allowed more than once on classes and interfaces, that carries a list of event names.
 * The names are given directly or taken from the member names of an enum type, and the
 * parameterless form leaves EventNames null.
 */
using System;

namespace SylaRel
{	
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple=true)]
	public class EventPoolAttribute : Attribute
	{
		private string[] eventNames;
		public EventPoolAttribute()
		{}

		public EventPoolAttribute(Type events)
		{
			try{
				eventNames = Enum.GetNames(events);
			}catch(Exception e){
				throw e;
			}
		}

		public EventPoolAttribute(params string[] eventNames)
		{
			this.eventNames = eventNames;
		}

		public string[] EventNames
		{
			get{return this.eventNames;}
		}
	}
}
