/*
 * Lists where a badge can sit relative to its target.
 */
namespace QuaveVan.Views.Badge;

public enum BadgePosition
{
    /// <summary>
    /// Zero, so an unset BadgePosition means top right.
    /// </summary>
    PositionTopRight = 0, /*default*/
    PositionTopLeft = 1,
    PositionBottomRight = 2,
    PositionBottomLeft = 3,
    PositionCenter = 4,
    PositionTopCenter = 5,
    PositionBottomCenter = 6,
    PositionLeftCenter = 7,
    PositionRightCenter = 8,
}
