/*
 * Shared enums for date kinds, event kinds and cell draw state, plus SimpleGrid's cell-drawing
 * delegate.
 */
namespace OrthodoxIcal;

public enum DateKinds { Fixed = 1, EasterBased = 2, DayOfWeek = 3 }
public enum EventKinds { SingleDay = 0, Period = 1, DayInPeriod = 2 }
public enum DrawState { Regular = 0, Selected = 1 }
public delegate void DrawCellEventHandler(object sender, DrawCellEventArgs e);
