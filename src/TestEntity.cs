/*
 * Entity holding a database-assigned Id and a byte array payload.
 */
using FluentNHibernate.Mapping;

namespace ByteTruncationRepro {	
	public class TestEntity	{
		public virtual int Id {get; set;}
		
		public virtual byte[] FileBLOB {get; set;}
	}
}
