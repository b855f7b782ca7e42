/*
 * A per-server bundle of tag names and custom-property groups, with static helpers that flatten a
 * collection of these bundles back into one Tag, or one QopsCustomProperty per value, each stamped
 * with its bundle's server. This reverses QrsExtensionFull.ToProperties, which groups flat items
 * into these bundles.
 */
using System;
using System.Collections.Generic;

namespace QopsModule
{
    public class QlikSensePropery
    {
        public string server { get; set; }
        /// <summary>
        /// Flattens three levels: bundle, property, value. A property "Env" with values {dev, prod}
        /// on server s yields two entries: (Env, dev, s) and (Env, prod, s).
        /// </summary>
        public static IEnumerable<QopsCustomProperty> GetQopsCustomProperties(IEnumerable<QlikSensePropery> properies)
        {
            List<QopsCustomProperty> result = new List<QopsCustomProperty>();
            foreach (var item in properies)
            {
                foreach (var cp in item.customProperties)
                {
                    foreach (var value in cp.values)
                    {
                        result.Add(new QopsCustomProperty
                        {
                            name = cp.name,
                            value = value,
                            server = item.server
                        });
                    }
                }
            }
            return result;
        }

        public static IEnumerable<Tag> GetTags(IEnumerable<QlikSensePropery> properies)
        {
            List<Tag> result = new List<Tag>();
            foreach (var item in properies)
            {
                foreach (var tag in item.tags)
                {
                    result.Add(new Tag { Name = tag, server = item.server });
                }
            }
            return result;
        }
        /// <summary>
        /// The empty defaults let both helpers walk a bundle that only had tags set, or only custom
        /// properties, without hitting null.
        /// </summary>
        public IEnumerable<ExtensionCustomProperty> customProperties { get; set; } = Array.Empty<ExtensionCustomProperty>();
        public IEnumerable<string> tags { get; set; } = Array.Empty<string>();
    }
}
