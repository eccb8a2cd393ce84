// Handlers the MUI elements call back with the element that raised the event.
public delegate void MUICallback(MUIElement element);
public delegate void MUIDragBeginCallback(MUIElement element);
public delegate void MUIDragEndCallback(MUIElement element);
public delegate void MUIMouseOverCallback(MUIElement element);
public delegate void MUIMouseLeaveCallback(MUIElement element);
public delegate void MUIMouseDownCallback(MUIElement element);
public delegate void MUIMouseUpCallback(MUIElement element);
public delegate void MUIMouseHoldCallback(MUIElement element);
