/*
 * Maps TestEntity to its table, with an Id generated by the database identity column and the byte
 * array in the FileBLOB column.
 */
using FluentNHibernate.Mapping;

namespace ByteTruncationRepro {
	public class TestEntityMapping : ClassMap<TestEntity>
	{
		public TestEntityMapping() {
			Table("TestEntity");
			LazyLoad();
			
			Id(x => x.Id).GeneratedBy.Identity().Column("Id");
			Map(x => x.FileBLOB).Column("FileBLOB");
		}
	}
}
