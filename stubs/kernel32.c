/* Stand-in for KERNEL32.dll's EncodePointer and DecodePointer off Windows: the pointer is given back as it is. */
void *EncodePointer(void *ptr) { return ptr; }
void *DecodePointer(void *ptr) { return ptr; }
