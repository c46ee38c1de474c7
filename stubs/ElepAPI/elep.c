/*
 * Stand-in for the ElepAPI dongle library (elep.dll) that 020's ElepAPI/CElepAPI.cs calls through P/Invoke.
 * It plays the device side on a machine with no dongle attached: looking for the first device finds none
 * (ELEP_NO_MORE_DEVICE), so no device handle is ever handed out, and every call on a handle answers
 * ELEP_INVALID_DEVICE_HANDLE. Nothing is read, signed or written.
 * Mono finds it through the dllmap in PELRILOR.SysManager.dll.config (".\elep.dll" -> libelep.so).
 */
#include <stdint.h>

#define ELEP_INVALID_DEVICE_HANDLE 0x80000004u
#define ELEP_NO_MORE_DEVICE        0x80000009u

uint32_t ElepOpenFirst(uint32_t maj, uint32_t min, uint32_t pin1, uint32_t pin2, uint32_t pin3, uint32_t pin4, uint32_t *handle)
{
    *handle = 0;
    return ELEP_NO_MORE_DEVICE;
}

uint32_t ElepClose(uint32_t handle) { return ELEP_INVALID_DEVICE_HANDLE; }
uint32_t ElepReadMemory(uint32_t handle, uint16_t offset, void *buff, uint16_t len) { return ELEP_INVALID_DEVICE_HANDLE; }
uint32_t ElepWriteMemory(uint32_t handle, uint16_t offset, const void *buff, uint16_t len) { return ELEP_INVALID_DEVICE_HANDLE; }
uint32_t ElepSign(uint32_t handle, const uint8_t *content, uint32_t len, uint8_t *signature) { return ELEP_INVALID_DEVICE_HANDLE; }
uint32_t ElepMemoryUpdate(uint32_t handle, const uint8_t *block) { return ELEP_INVALID_DEVICE_HANDLE; }
uint32_t ElepGetDeviceSN(uint32_t handle, uint32_t *sn1, uint32_t *sn2) { return ELEP_INVALID_DEVICE_HANDLE; }
