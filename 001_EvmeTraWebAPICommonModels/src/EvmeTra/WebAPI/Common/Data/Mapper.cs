/*
 * Copies property values by reflection between a model object and a record, in either direction.
 * Every public overload passes an exclusion list (empty by default) and an inclusion list (null
 * meaning "all") to InternalMap. The candidate properties are always the model's own properties
 * that carry PropertyDescriptionAttribute, matched by name on the target. When writing into the
 * record, six audit names are always excluded, and so are primary key properties whose names end
 * in "ID".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;

namespace EvmeTra.WebAPI.Common.Data
{
	public static class Mapper
	{
		#region entityPropertiesToNeverUpdate
		/// <summary>
		/// Filled once by the static constructor and only read afterwards; InternalMap appends
		/// these names to a copy of the exclusion list whenever direction is ToEntity.
		/// </summary>
		private static readonly List<string> entityPropertiesToNeverUpdate;
		static Mapper()
		{
			entityPropertiesToNeverUpdate = new List<string>();
			entityPropertiesToNeverUpdate.Add("CreateUser");
			entityPropertiesToNeverUpdate.Add("CreateDate");
			entityPropertiesToNeverUpdate.Add("UpdateUser");
			entityPropertiesToNeverUpdate.Add("UpdateDate");
			entityPropertiesToNeverUpdate.Add("DeleteUser");
			entityPropertiesToNeverUpdate.Add("DeleteDate");
		}
		#endregion entityPropertiesToNeverUpdate

		/// <summary>
		/// Overloads return the same instance they were given, filled in place; they differ only in
		/// which lists they pass to InternalMap.
		/// </summary>
		public static T MapAll<T>(object model, T entity, MapDirection direction)
		{
			InternalMap<T>(model, entity, direction, new Collection<string>(), null);
			return entity;
		}

		public static EntityBase MapAll(object model, EntityBase entity, MapDirection direction)
		{
			InternalMap<EntityBase>(model, entity, direction, new Collection<string>(), null);
			return entity;
		}

		public static T MapAllExcept<T>(object model, T entity, MapDirection direction, ICollection<string> excludedProperties)
		{
			InternalMap<T>(model, entity, direction, excludedProperties, null);
			return entity;
		}

		public static EntityBase MapAllExcept(object model, EntityBase entity, MapDirection direction, ICollection<string> excludedProperties)
		{
			InternalMap<EntityBase>(model, entity, direction, excludedProperties, null);
			return entity;
		}

		public static T MapOnly<T>(object model, T entity, MapDirection direction, ICollection<string> includedProperties)
		{
			InternalMap<T>(model, entity, direction, new Collection<string>(), includedProperties);
			return entity;
		}

		public static EntityBase MapOnly(object model, EntityBase entity, MapDirection direction, ICollection<string> includedProperties)
		{
			InternalMap<EntityBase>(model, entity, direction, new Collection<string>(), includedProperties);
			return entity;
		}

		#region InternalMap
		private static void InternalMap<T>(object model, T entity, MapDirection direction, ICollection<string> excludedProperties, ICollection<string> includedProperties)
		{
			object target;
			object source;

			if (direction == MapDirection.ToModel)
			{
				target = model;
				source = entity;
			}
			else
			{
				target = entity;
				source = model;
			}

			if (direction == MapDirection.ToEntity)
			{
				// These six names are added to a copy, so the caller's collection is left as it was.
				excludedProperties = new List<string>(excludedProperties);
				entityPropertiesToNeverUpdate.ForEach(p => excludedProperties.Add(p));
			}

			// The list comes from the model in both directions, so a property that exists only on
			// the record is never copied, even when mapping ToModel.
			IList<PropertyInfo> sourceProperties = Mapper.GetProperties(model);

			foreach (PropertyInfo sourcePropInfo in sourceProperties)
			{
				// A property must pass both checks, so exclusion wins: a name that is both
				// included and excluded is skipped.
				if (!Mapper.ShouldExclude(sourcePropInfo, excludedProperties, direction, entity.GetType()) && Mapper.ShouldInclude(sourcePropInfo, includedProperties))
				{
					PropertyInfo targetsPropInfo = target.GetType().GetProperty(sourcePropInfo.Name);
					if (targetsPropInfo != null)
					{
						// Target properties that are missing or have no setter are skipped
						// silently rather than raising an error.
						if (targetsPropInfo.SetMethod != null)
						{
							try
							{
								// The value is read from the source by the same name; any
								// exception from that read or from the write is wrapped with the
								// property name in the message.
								targetsPropInfo.SetValue(target, source.GetType().GetProperty(sourcePropInfo.Name).GetValue(source));
							}
							catch (System.Exception e)
							{
								throw new DravivelException("Error setting property " + sourcePropInfo.Name + ".", e);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// A null list admits every property, but an empty list admits none, so MapOnly with an
		/// empty collection copies nothing.
		/// </summary>
		private static bool ShouldInclude(PropertyInfo sourcePropInfo, ICollection<string> includedProperties)
		{
			if (includedProperties == null)
			{
				return true;
			}

			return includedProperties.Contains(sourcePropInfo.Name);
		}

		private static bool ShouldExclude(PropertyInfo propertyInfo, ICollection<string> excludedProperties, MapDirection direction, Type entityType)
		{
			// The case-insensitive suffix test is only a cheap filter before the key lookup:
			// "CustomerId" becomes "CUSTOMERID" and passes, and so does "Paid", but either is
			// skipped only if ORHelper reports it as a primary key.
			if (propertyInfo.Name.ToUpper().EndsWith("ID"))
			{
				// Uses the record's runtime type, so the non-generic overloads find its key too.
				if ((ORHelper.IsPrimaryKeyProperty(entityType, propertyInfo.Name)) && (direction == MapDirection.ToEntity) && (entityType.IsSubclassOf(typeof(EntityBase))))
				{
					return true;
				}
			}

			if (excludedProperties.Contains(propertyInfo.Name))
			{
				return true;
			}

			return false;
		}

		public static IList<PropertyInfo> GetProperties(object from)
		{
			// Only public instance properties with PropertyDescriptionAttribute count; undecorated
			// properties are never mapped.
			return from.GetType().GetProperties().Where(p => SelveMex.Common.Shared.Util.ReflectionHelper.GetAttribute<PropertyDescriptionAttribute>(p) != null).ToList();
		}
		#endregion InternalMap
	}
}
