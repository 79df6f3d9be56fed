/*
 * Reads a file into a byte array, saves it as an entity through an NHibernate session, then
 * reloads it in a second session and prints both lengths when the reloaded array is exactly 8000
 * bytes long.
 */
using System;
using System.Reflection;
using System.IO;
using FluentNHibernate;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using NHibernate;

namespace ByteTruncationRepro
{
	class Program
	{
		static void Main()
		{
			//Create configuration and session factory
			var cfg = new NHibernate.Cfg.Configuration();
			cfg.Configure(@"NHibernateConfiguration.xml");

			// Fluent mappings found in this assembly, such as TestEntityMapping, are added on top
			// of the XML configuration loaded above.
			var sessionFactory =
				Fluently.Configure(cfg)
					.Mappings(m =>
						m.FluentMappings.AddFromAssembly(Assembly.GetExecutingAssembly()))
					.BuildSessionFactory();

			//Read in file
			var fs = new FileStream(@"TestFile.xml", FileMode.Open, FileAccess.Read);
			var binaryContents = new byte[fs.Length];
			fs.Read(binaryContents, 0, Convert.ToInt32(fs.Length));
			fs.Close();

			var entityToSave = new TestEntity();
			entityToSave.FileBLOB = binaryContents;

			var testEntityId = -1;
			int byteLengthIn = entityToSave.FileBLOB.Length;
			using (var session = sessionFactory.OpenSession())
			{
				session.Save(entityToSave);
				session.Flush();
				testEntityId = entityToSave.Id;
			}

			// A fresh session is needed so that Get reads the row back from the database instead
			// of returning the instance cached by the first session.
			using (var session = sessionFactory.OpenSession())
			{
				entityToSave = session.Get<TestEntity>(testEntityId);
			}

			if (entityToSave.FileBLOB.Length == 8000)
			{
				Console.WriteLine(@"Byte length in {0}, Byte length out {1}. Data truncated.", byteLengthIn.ToString(), entityToSave.FileBLOB.Length.ToString());
			}

			Console.ReadLine();
		}
	}
}
