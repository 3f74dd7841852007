/*
 * Maps a numeric device type code to a tag object. ESL gives a PriceTag and RoomPlacard gives a
 * RoomTag; any other code throws InvalidTypeException. The result is dynamic, so callers bind its
 * members at runtime.
 */
using FensaTix.DomainObject.ViewModel;
using FensaTix.IxviTo;
using System;

namespace FensaTix.DomainObject.Tag.Factory
{
    public static class TagFactory
    {
        public static dynamic CreateInstance(TagVM tagVM, int tagType)
        {
            switch (tagType)
            {
                case (int)FFCEnum.DeviceType.ESL:
                    return new PriceTag(tagVM);

                case (int)FFCEnum.DeviceType.RoomPlacard:
                    return new RoomTag(tagVM);

                default:
                    throw new InvalidTypeException("Tag Type", tagType.ToString());
            }
        }
    }
}
